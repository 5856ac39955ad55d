/*
 * Drives a single-bill editor for outgoing stock: a header of lookup text boxes, the grdMain
 * detail grid, and a grdSub barcode grid, each paired with a summary grid through a ClsGridViewSum
 * helper. BillOld holds the bill being shown, keyed by BillOld.omodel.HInterID. BillStatus (释放,
 * 新增, 修改) decides which toolbar buttons Sub_OperStatus enables and whether Sub_SaveBill adds or
 * modifies. On the first timer1 tick the form either reloads BillOld or starts a blank bill.
 * Saving validates the controls, copies them into a fresh BillNew, negates quantity and money when
 * the redblue button is checked, stores the bill, and reloads it through Sub_ShowBill, which
 * reverses the sign again for display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DBUtility;
using Pub_Class;
using BLL;
using DAL;
using Model;
using SQLHelper;
using gregn6Lib;

namespace WarM
{
    public partial class Kf_OtherOutBill : Form
    {
        // Gridview Columns

        public const short HTagCol = 0;
        /// <summary>
        /// grdMain column indexes. initGrid sets ColumnCount to 55, so every index here must stay
        /// unique and within 0..54. Sub_ShowBill, Sub_SaveBill, Sub_WriteInForm and the F7 lookups
        /// all address cells only through these constants, so moving a column means changing only
        /// its constant.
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
        public const short HRemarkCol = 36;
        public const short HPOOrderEntryIDCol = 37;
        public const short HPOOrderBillNoCol = 38;
        public const short HSeOrderInterIDCol = 39;
        public const short HSeOrderEntryIDCol = 40;
        public const short HSeOrderBillNoCol = 41;
        public const short HPOOrderInterIDCol = 42;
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
        /// grdSub column indexes. initGrid_Sub sets ColumnCount to 15, so the indexes run 0..14.
        /// Sub_ShowBill_Sub fills the grid through these constants.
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

        // 'Module
        public const string ModName = "1206";
        /// <summary>
        /// ModCaption becomes the window title and the caption label on load. Together with ModName
        /// it is handed to the template dialog before printing. Of the right names below, the
        /// Check, Close and Delete ones are passed to ClsPub.Security_Log before the matching
        /// status actions.
        /// </summary>
        public const string ModCaption = "其他出库单";
        public const string ModRightName = "Kf_OtherOutBill";
        public const string ModRightNameEdit = "Kf_OtherOutBill_Edit";
        public const string ModRightNameCheck = "Kf_OtherOutBill_Check";
        public const string ModRightNameClose = "Kf_OtherOutBill_Close";
        public const string ModRightNameDelete = "Kf_OtherOutBill_Delete";
        public const string ModRightNameMoney = "Kf_OtherOutBill_Money";
        public const string ModRightNameQty = "Kf_OtherOutBill_Qty";

        // 'Module

        public bool BillChange = false;
        /// <summary>
        /// timer1_Tick reads this once: 释放 reloads BillOld, and any other value starts a new bill.
        /// A caller that opens an existing bill must therefore set it to 释放 and set
        /// BillOld.omodel.HInterID before the first tick. After that it is the state machine behind
        /// Sub_OperStatus and Sub_SaveBill.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0;
        /// <summary>
        /// Is true only while Sub_OperStatus is in 新增 or 修改. Sub_GridKey and grdMain_CellLeave
        /// return at once when it is false, and it is passed to Xt_BaseBillFun.AllowEdit for every
        /// cell edit.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Holds the text box of the grdMain cell being edited. It is set in
        /// grdMain_EditingControlShowing and detached and nulled in grdMain_CellEndEdit.
        /// ProcessCmdKey and the F7 lookups read it, so they rely on a cell being in edit mode.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Sub_SetReport replaces this with a new report for every print or preview. The two report
        /// callbacks read it, not a parameter.
        /// </summary>
        private GridppReport Report;
        /// <summary>
        /// Is rebuilt from the controls at the start of every Sub_SaveBill and replaced in
        /// Sub_AddBill. Outside a save it serves only for BillType, when a number is generated, and
        /// for the duplicate-number check.
        /// </summary>
        public ClsKf_OtherOutBill BillNew = new ClsKf_OtherOutBill();
        /// <summary>
        /// Is the bill currently shown. Every status action (check, close, void and their reverses)
        /// works on BillOld.omodel.HInterID, and navigation fills this object in place.
        /// </summary>
        public ClsKf_OtherOutBill BillOld = new ClsKf_OtherOutBill();
        /// <summary>
        /// Ties grdMain to its summary grid grdSum, and oSumGrid_Sub does the same for grdSub. Both
        /// are wired in Kf_OtherOutBill_Load, so nothing that calls SetSumGrid should run before
        /// Load.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        private ClsGridViewSum oSumGrid_Sub = new ClsGridViewSum();
        private bool enterkey = false;

        public Kf_OtherOutBill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Resets the header group, stamps the current user as maker, blanks every audit label, and
        /// rebuilds both grids. initGrid picks the red or normal grid style from redblue.Checked,
        /// so callers must set that button first.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(gbUp);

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
            // Reloads BillOld from storage by its own HInterID, then repaints header and grid from
            // it. The lookup helpers created here turn each stored ID back into a code and a name.
            DAL.ClsGy_Warehouse_View oWh = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Property_View oPro = new DAL.ClsGy_Property_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_StockPlace_View oSP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGroup = new DAL.ClsGy_StockPlaceGroup_View();
            // If the reload fails, the message is shown and the screen keeps whatever it showed
            // before. Nothing is cleared.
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
            // Every header lookup follows the same pattern: when found, the name goes to Text and
            // the ID to Tag. When not found, only Text is blanked, so Tag keeps the value left by
            // the clearing above.
            if (oWh.GetInfoByID(BillOld.omodel.HWHID) == true)
            {
                txtHWHID.Text = oWh.omodel.HName;
                txtHWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
            // The same oEmp serves three lookups in a row. Each GetInfoByID overwrites
            // oEmp.omodel, so its values are copied out before the next call.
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
            foreach (ClsKf_OtherOutBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // The star in the hidden HTagCol marks a row as filled from stored data.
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
                // The conversion rate and the unit IDs are written as strings. Sub_SaveBill parses
                // every cell back through the ClsPub converters, so strings and numbers both
                // round-trip.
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
                    // Example: a red bill stored with HQty -5 and HMoney -50 shows 5 and 50.
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                }
                // Price is stored unsigned on red bills, so it is copied without negation.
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
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType.ToString();
                i++;
            }
            // The summary row is refreshed after all rows are written. Sub_OperStatus goes last
            // because it reads the checker, close and delete labels filled above.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// Refreshes BillOld from storage before deciding, so a check, close or void done elsewhere
        /// is seen. The guards run in order: load failure, already checked, HBillStatus above 1,
        /// then the shared Fun_AllowEditBill rule. Only when all pass does the form enter 修改. The
        /// grid is not reloaded; editing starts from what is on screen.
        /// </summary>
        private void Sub_EditBill()
        {
            string RetInfo;
            RetInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref RetInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
            }
            else if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
            }
            else if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref RetInfo))
            {
                MessageBox.Show(RetInfo + "，不允许修改", "提示");
            }
            else
            {
                // Setting 修改 before Sub_OperStatus unlocks the header and grid and disables
                // navigation. It also makes Sub_SaveBill take the ModifyBill path and carry
                // HInterID over.
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.修改;
                Sub_OperStatus();
                txtHUpDater.Text = ClsPub.CurUserName;
                // The bill number is locked during modification. The number saved is always the
                // one loaded, and Sub_AllowSave checks it for duplicates together with the same
                // HInterID.
                txtHBillNo.Enabled = false;
                return;
            }

        }

        /// <summary>
        /// Uses the same refresh-then-guard order as Sub_EditBill, with Fun_AllowDeleteBill as the
        /// final rule, and asks for confirmation before anything is removed.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string RetInfo;
            RetInfo = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref RetInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
            }
            else if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
            }
            else if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref RetInfo))
            {
                MessageBox.Show(RetInfo + "，不允许删除", "提示");
            }
            else
            {
                if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // BillChange is raised on failure as well as on success, so any attempted
                    // delete marks the data as changed.
                    if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                    {
                        BillChange = true;
                        MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                        return;
                    }
                    else
                    {
                        BillChange = true;
                        MessageBox.Show("删除成功", "提示");
                    }
                    // After a delete, a fresh BillOld with no ID is navigated from the number
                    // still shown in txtHBillNo. Sub_Next is tried first, then Sub_Prev if nothing
                    // followed, and the form is cleared if neither found a bill. Example: deleting
                    // the last bill finds no next bill and falls back to the one before it.
                    BillOld = new ClsKf_OtherOutBill();
                    Sub_Next();

                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }

                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }

                    // Whatever navigation found, the form ends in browse state with the toolbar
                    // reset.
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.释放;
                    Sub_OperStatus();
                }
                return;

            }
        }

        /// <summary>
        /// Hands grdMain and the form's Name to the shared grid-layout helper. The FormClosing
        /// handler calls the same helper.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Row insert and delete go through oSumGrid, which Kf_OtherOutBill_Load bound to grdMain
        /// and grdSum.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        /// <summary>
        /// Acts only in 新增 or 修改. On confirmation it starts a fresh blank bill rather than
        /// reloading the old one, so abandoning an edit leaves the form on a new bill. redblue is
        /// cleared first so the rebuilt grid uses the normal style.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.新增 || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.修改)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.redblue.Checked = false;
                    Sub_AddBill();
                }


            }
        }

        /// <summary>
        /// Draws a one-pixel gray underline along the bottom edge of each audit label in panel2.
        /// Example: txtHMaker at (71,13), sized 98x15, gets a line from (71,28) to (169,28). It
        /// draws on panel2 through CreateGraphics on every paint of the form.
        /// </summary>
        private void Kf_OtherOutBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g;
            Pen p = new Pen(Color.Gray);
            p.Width = 1.0f;
            g = this.panel2.CreateGraphics();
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

        /// <summary>
        /// Binds the two summary helpers to their grids and serial-number columns. It must run
        /// before timer1_Tick, whose first action may rebuild and sum the grids.
        /// </summary>
        private void Kf_OtherOutBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;

            oSumGrid_Sub.NoCol = SecHSnoCol;
            oSumGrid_Sub.ogrdMain = this.grdSub;
            oSumGrid_Sub.oGridsum = this.grdSumSub;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Unlike Sub_Last, this falls back to a new bill when no bill exists at all, so the form
        /// never opens on an empty browse screen.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.释放;
            BillOld = new ClsKf_OtherOutBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        /// <summary>
        /// Navigates relative to the number shown in txtHBillNo and fills BillOld in place. When no
        /// earlier bill exists, BillStatus is still set to 释放 but nothing is reloaded, so the
        /// screen keeps its content.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.释放;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.释放;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Last()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.释放;
            BillOld = new ClsKf_OtherOutBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Order: right check through Security_Log, the shared Fun_AllowCheckBill rule, CheckKF
        /// with 1, and only then CheckBill. Any failure stops with a message. On success the bill
        /// is reloaded so the checker label and the checked badge appear.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, Pub_Class.ClsPub.enLogType.Read, true, ClsPub.CurUserName))
            {
                return;
            }
            string RetInfo = "";

            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref RetInfo))
            {
                MessageBox.Show(RetInfo + "，不允许审核", "提示");
                return;
            }
            if (!BillOld.CheckKF(BillOld.omodel.HInterID, 1, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return;
        }

        /// <summary>
        /// Mirrors Sub_CheckBill but passes 9 to CheckKF. The first Fun_AllowAbandonCheckBill
        /// overload compares the stored checker name, and its failure is reported as an operator
        /// mismatch whatever RetInfo holds. The second overload applies the bill-level rule.
        /// </summary>
        private void Sub_AbandonCheck()
        {

            if (!ClsPub.Security_Log(ModRightNameCheck, Pub_Class.ClsPub.enLogType.Read, true, ClsPub.CurUserName))
            {
                return;
            }

            string RetInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref RetInfo))
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref RetInfo))
            {
                MessageBox.Show(RetInfo + "，不允许反审核", "提示");
                return;
            }

            if (!BillOld.CheckKF(BillOld.omodel.HInterID, 9, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return;
        }

        /// <summary>
        /// Closing shares ModRightNameClose with Sub_Cancel, which reverses it. On success the
        /// reload makes Sub_OperStatus show the closed badge and lock checking.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, Pub_Class.ClsPub.enLogType.Read, true, ClsPub.CurUserName))
            {
                return;
            }

            string RetInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref RetInfo))
            {
                MessageBox.Show(RetInfo + "，不允许关闭", "提示");
                return;
            }
            if (BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return;
        }

        /// <summary>
        /// Reverses a close through CancelClose, guarded by Fun_AllowCancelBill. The 反关闭 menu item
        /// calls it.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, Pub_Class.ClsPub.enLogType.Read, true, ClsPub.CurUserName))
            {
                return;
            }

            string RetInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref RetInfo))
            {
                MessageBox.Show(RetInfo + "，不允许恢复", "提示");
                return;
            }
            if (BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return;
        }

        /// <summary>
        /// Voids the bill under ModRightNameDelete. After the reload, a non-empty delete-man label
        /// makes Sub_OperStatus disable editing and show the deleted badge.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, Pub_Class.ClsPub.enLogType.Read, true, ClsPub.CurUserName))
            {
                return;
            }

            string RetInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref RetInfo))
            {
                MessageBox.Show(RetInfo + "，不允许作废", "提示");
                return;
            }
            if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {

                BillChange = true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// Undoes a void under the same delete right. Its failure message reuses the void wording.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, Pub_Class.ClsPub.enLogType.Read, true, ClsPub.CurUserName))
            {
                return;
            }
            string RetInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref RetInfo))
            {
                MessageBox.Show(RetInfo + "，不允许恢复正常", "提示");
                return;
            }

            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                return;
            }
            MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
        }

        /// <summary>
        /// Every new bill starts unchecked on redblue, so initGrid inside Sub_AddBill builds the
        /// normal grid style.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {
            this.redblue.Checked = false;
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
        /// Closing triggers Kf_OtherOutBill_FormClosing, which stores the grid layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Locks or unlocks only the header group box and recolors grdMain. Whether grid cells may
        /// be edited is decided separately through grdStatus.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled == true)
            {
                this.gbUp.Enabled = true;
                grdMain.BackColor = Pub_Class.ClsPub.EditColor;

            }
            else
            {
                this.gbUp.Enabled = false;
                grdMain.BackColor = Pub_Class.ClsPub.ViewColor;

            }

        }

        /// <summary>
        /// Keeps the header and grid values on screen and switches to 新增 with a newly generated
        /// number and blank audit labels. BillOld is not reset, and Sub_SaveBill's 新增 path never
        /// copies BillOld's ID into BillNew.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.新增;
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

            // Hands SetDataGrid the tag column, the column range from HPOOrderEntryIDCol to
            // HCloseTypeCol, the last row index and an empty string. That range covers the order,
            // source, relation and close columns of every row.
            Xt_BaseBillFun.SetDataGrid(grdMain, HTagCol, HPOOrderEntryIDCol, grdMain.Rows.Count - 1, HCloseTypeCol, "");

        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// Disables itself before doing anything, so the setup below runs only on the first tick.
        /// The timer starts enabled, so this fires once after the form has loaded and
        /// Kf_OtherOutBill_Load has wired the summary grids.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.释放)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }

        }

        /// <summary>
        /// Sets BillStatus to 新增 and then stores grdMain's layout under the form name, the same as
        /// the bclk button.
        /// </summary>
        private void Kf_OtherOutBill_FormClosing(object sender, FormClosingEventArgs e)
        {

            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.新增;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Both bill objects are replaced, so BillOld.omodel.HInterID goes back to its default and
        /// nothing links to a stored bill. The status is set before Sub_OperStatus and before
        /// clearing, and the number is generated last, from BillNew.BillType, so clearing cannot
        /// wipe it.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsKf_OtherOutBill();
            BillOld = new ClsKf_OtherOutBill();
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.新增;
            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// Enables toolbar buttons for the current BillStatus. In 释放 it reads the audit labels, so
        /// it must run after they are filled. Example: checker set and close man blank gives
        /// unchecking only plus the checked badge; checker and close man both set disable all
        /// status changes.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.释放:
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
                    this.redblue.Enabled = false;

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
                        // Badge images load from the Pic folder under ClsPub.AppPath.
                        // Image.FromFile throws if the file is missing.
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

                    // A voided bill overrides the three cases above: every editing and checking
                    // button goes off and the deleted badge replaces any other.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                    }
                    else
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

                    // Browse state locks the header and clears grdStatus, which blocks grid keys
                    // and cell edits.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // 新增 and 修改 set the same buttons. Navigation is off, save, abandon and row editing
                // are on, and redblue can be toggled only here.
                case ClsPub.Enum_BillStatus.新增:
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
                case ClsPub.Enum_BillStatus.修改:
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

        /// <summary>
        /// Checks run in order and stop at the first failure with focus on the offending control:
        /// department, keeper and receiver Tags must parse to a non-zero ID; the number must be
        /// non-empty and unused; and at least one grid row must have a material. The header
        /// warehouse and manager are not required.
        /// </summary>
        private bool Sub_AllowSave()
        {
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
                MessageBox.Show("领料人没有选择！", "提示");
                txtHSecManagerID.Focus();
                return false;
            }

            if (ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }
            // Passes the trimmed number together with the current BillStatus and BillOld's
            // HInterID to the duplicate check.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }


            // A row counts as filled when IsNullRow, which looks only at HMaterIDCol, says it is
            // not empty. One filled row is enough.
            bool allowsave = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    allowsave = true;
                    break;
                }
            }
            if (!allowsave)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a new BillNew from the screen on every call, so nothing from an earlier failed
        /// save carries over. Order: validation, year and period from the date, header fields,
        /// detail rows (each can still abort), then AddBill or ModifyBill and a reload.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsKf_OtherOutBillSub DetailModel = new ClsKf_OtherOutBillSub();

            BillNew = new ClsKf_OtherOutBill();

            // Moving focus to the caption label takes it off grdMain, so an open cell editor loses
            // focus before the grid is read.
            lblCaption.Focus();
            if (!Sub_AllowSave())
            {
                return false;
            }

            // Only the modify states carry BillOld's ID into BillNew. In 新增 the ID stays at its
            // default and AddBill receives a bill with no ID.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.修改)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.红冲修改)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }

            int eHYear = 0;
            int eHPeriod = 0;
            string RetInfo = "";
            // The bill date must map to an allowed accounting year and period. Both come back
            // through the ref arguments and are stored on the header.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref  eHYear, ref  eHPeriod, ref RetInfo))
            {
                MessageBox.Show(RetInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = eHYear;
            BillNew.omodel.HPeriod = eHPeriod;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            // Supplier, second warehouse and employee are always written as 0. The screen has no
            // fields for them.
            BillNew.omodel.HSupID = 0;
            BillNew.omodel.HWHID = ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HSCWHID = 0;
            BillNew.omodel.HEmpID = 0;
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);

            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);


            // HRedBlueFlag is reached by casting omodel to ClsKf_OtherOutBillMain. Sub_ShowBill
            // later reads the same flag to decide whether to reverse signs.
            if (redblue.Checked == true)
            {
                ((ClsKf_OtherOutBillMain)(BillNew.omodel)).HRedBlueFlag = true;
            }
            else
            {
                ((ClsKf_OtherOutBillMain)(BillNew.omodel)).HRedBlueFlag = false;
            }




            BillNew.DetailColl = new List<ClsKf_OtherOutBillSub>();

            int i;
            // Rows with no material ID are skipped. HEntryID is the grid index plus one, so gaps
            // keep their numbers. Example: rows 0 and 2 filled with row 1 empty save entries 1 and
            // 3.
            for (i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    ClsKf_OtherOutBillSub Detail = new ClsKf_OtherOutBillSub();
                    Detail.HEntryID = i + 1;
                    Detail.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    Detail.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    Detail.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    Detail.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    Detail.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    Detail.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    Detail.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    Detail.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    Detail.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    Detail.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);

                    Detail.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    Detail.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    Detail.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    Detail.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    Detail.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    // A missing unit aborts the whole save. The partly built BillNew is dropped
                    // and nothing is stored.
                    if (Detail.HUnitID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，计量单位没有选择");
                        return false;
                    }

                    Detail.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    Detail.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // The entered quantity must be positive whatever the red flag. The sign is
                    // applied only afterwards.
                    if (Detail.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    if (redblue.Checked)
                    {
                        // Example: a red row with quantity 5, price 10 and money 50 is stored as
                        // -5 and -50 with price 10.
                        Detail.HQty = -(Detail.HQty);
                        Detail.HMoney = -(ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value));
                    }
                    else
                    {
                        Detail.HQty = (Detail.HQty);
                        Detail.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }

                    Detail.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);

                    // Each row needs its own warehouse. The header warehouse only prefills rows
                    // through SetGridWarehouse and is not checked here.
                    Detail.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    if (Detail.HWHID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，仓库没有选择");
                        return false;
                    }

                    Detail.HSCWHID = 0;
                    Detail.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    Detail.HSCSPID = 0;
                    Detail.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                    Detail.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    Detail.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    Detail.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    Detail.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    Detail.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    Detail.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    Detail.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                    BillNew.DetailColl.Add(Detail);
                }
            }

            // 新增 uses AddBill. Every other state, including 红冲修改, uses ModifyBill with the ID
            // copied earlier.
            if (BillStatus == ClsPub.Enum_BillStatus.新增)
            {
                if (BillNew.AddBill(ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");

                    // BillStatus is still 新增 inside this branch, so the first case runs: the ID
                    // assigned by AddBill is copied into BillOld and the saved bill is reloaded in
                    // browse state.
                    if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.新增)
                    {
                        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.释放;
                        BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                        Sub_ShowBill();
                    }
                    else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.修改)
                    {
                        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.释放;
                        Sub_ShowBill();
                    }


                    Sub_OperStatus();

                    return true;
                }
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            else
            {
                if (BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                    

                    // BillStatus here is 修改 or 红冲修改. For 修改 the form returns to browse and reloads
                    // under the unchanged BillOld ID. For 红冲修改 neither case matches and the status
                    // is left as it was.
                    if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.新增)
                    {
                        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.释放;
                        BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                         Sub_ShowBill();
                    }
                    else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.修改)
                    {
                        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.释放;
                        Sub_ShowBill();
                    }


                    Sub_OperStatus();

                    return true;
                }
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;

            }
        }

        /// <summary>
        /// Rebuilds grdMain from scratch: 55 columns to match the index constants, then shared
        /// setup keyed by the form's Name, headers, and hidden columns. Any edits in the grid are
        /// lost.
        /// </summary>
        private void initGrid()
        {
            this.grdMain.ColumnCount = 55;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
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
            grdMain.Columns[HQtyMustCol].HeaderText = "应发数量";
            grdMain.Columns[HQtyCol].HeaderText = "实发数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HWHNumberCol].HeaderText = "发料仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "发料仓库名称";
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
            this.grdMain.Columns[HPOOrderEntryIDCol].Visible = false;
            this.grdMain.Columns[HPOOrderBillNoCol].Visible = false;
            this.grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            this.grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            this.grdMain.Columns[HSeOrderBillNoCol].Visible = false;
            this.grdMain.Columns[HPOOrderInterIDCol].Visible = false;
            this.grdMain.Columns[HSourceInterIDCol].Visible = false;
            this.grdMain.Columns[HSourceEntryIDCol].Visible = false;
            this.grdMain.Columns[HSourceBillNoCol].Visible = false;
            this.grdMain.Columns[HSourceBillTypeCol].Visible = false;
            this.grdMain.Columns[HRelationQtyCol].Visible = false;
            this.grdMain.Columns[HRelationMoneyCol].Visible = false;
            this.grdMain.Columns[HCloseManCol].Visible = false;
            this.grdMain.Columns[HEntryCloseDateCol].Visible = false;
            this.grdMain.Columns[HCloseTypeCol].Visible = false;


            // Short constants concatenate as their numbers, so the editable list reads
            // "17,3,7,9,11,14,18,19,21,27,33,35,36". Several of these columns are hidden above.
            string strEditCol = HQtyCol + ",";
            strEditCol = strEditCol + HMaterNumberCol + ",";
            strEditCol = strEditCol + HPropertyNumberCol + ",";
            strEditCol = strEditCol + HSecUnitNumberCol + ",";
            strEditCol = strEditCol + HSecUnitRateCol + ",";

            strEditCol = strEditCol + HUnitNumberCol + ",";
            strEditCol = strEditCol + HPriceCol + ",";
            strEditCol = strEditCol + HMoneyCol + ",";
            strEditCol = strEditCol + HWHNumberCol + ",";
            strEditCol = strEditCol + HSPNumberCol + ",";
            strEditCol = strEditCol + HSPGroupNumberCol + ",";
            strEditCol = strEditCol + HBatchNoCol + ",";
            strEditCol = strEditCol + HRemarkCol;

            // Gives "17,16,19": actual quantity, due quantity and money are totalled in grdSum.
            string strSum = HQtyCol + "," + HQtyMustCol + "," + HMoneyCol;

            Xt_BaseBillFun.initGridLast(strEditCol, strSum, oSumGrid);
            // Applies the red or normal style to match redblue, which is why callers set that
            // button before clearing the bill.
            if (redblue.Checked == true)
            {
                oSumGrid.SetGridRedMain();
            }
            else
            {
                oSumGrid.SetGridMain();
            }
        }

        /// <summary>
        /// Same pattern as initGrid for the 15-column barcode grid. The layout key is the form name
        /// with "1" appended, unlike grdMain's. No column is editable and only quantity (column 7)
        /// is totalled.
        /// </summary>
        private void initGrid_Sub()
        {
            this.grdSub.ColumnCount = 15;
            Xt_BaseBillFun.initGridFst(grdSub, this.Name + "1");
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

            this.grdSub.Columns[SecHTagCol].Visible = false;
            this.grdSub.Columns[SecHMaterIDCol].Visible = false;
            this.grdSub.Columns[SecHWhIDCol].Visible = false;
            this.grdSub.Columns[SecHSourceInterIDCol].Visible = false;
            this.grdSub.Columns[SecHSourceEntryIDCol].Visible = false;
            this.grdSub.Columns[SecHSourceBillNoCol].Visible = false;
            this.grdSub.Columns[SecHSourceBillTypeCol].Visible = false;
            string strEditCol;
            strEditCol = "";
            string strSum = SecHQtyCol.ToString();
            Xt_BaseBillFun.initGridLast(strEditCol, strSum, oSumGrid_Sub);
        }

        /// <summary>
        /// Skips rows with no material. Otherwise it hands the row to the shared calculator with
        /// the column that changed, so it can recompute among quantity, price and money.
        /// </summary>
        public void Sub_RowCount(int sRow, int sCol)
        {
            if (IsNullRow(sRow)) return;

            ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);

        }

        /// <summary>
        /// Runs the row calculation on every filled row as if quantity had just changed.
        /// </summary>
        public void ReCountAllRow()
        {
            //-- 重新计算整个表格的行
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (!IsNullRow(i))
                {
                    Sub_RowCount(i, HQtyCol);
                }
            }
        }

        /// <summary>
        /// Returns false for the material code and unit name columns without checking anything. For
        /// any other column it clears oSumGrid.EditStatus and returns true.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int sRow = oCell.Row;
            int sCol = oCell.Col;

            if (sCol == HMaterNumberCol)
            {//【物料代码】
                return false;
            }
            else if (sCol == HUnitNameCol)
            {//【计量单位】
                return false;
            }

            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// Returns true for every row. The only caller, grdMain_CellLeave, ignores the result.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            return true;
        }

        /// <summary>
        /// Ignored outside 新增 and 修改. Any key sets oSumGrid.EditStatus, but only F7 runs a lookup,
        /// and the column picks which.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Property_View objGy_Property = new ClsGy_Property_View();
            ClsGy_StockPlace_View objGy_StockPlace = new ClsGy_StockPlace_View();
            ClsGy_StockPlaceGroup_View objGy_StockPlaceGroup = new ClsGy_StockPlaceGroup_View();
            ClsGy_Material_View objMaterial = new ClsGy_Material_View();
            ClsGy_Unit_View objUnit = new ClsGy_Unit_View();

            if (!grdStatus) return;
            oSumGrid.EditStatus = true;


            switch (sKeyCode)
            {

                // F7 opens the lookup for the current column. Other keys fall through without
                // action.
                case (int)Keys.F7:
                    //[F7]
                    switch (sCol)
                    {
                        case HMaterNumberCol:  //'【存货编码】
                            //'调用【存货档案资料】窗体
                            objMaterial.WherePart = oEdit.Text;
                            // Multi-select: each chosen material fills the next row down from
                            // sRow. A row is added whenever sRow+j passes Rows.Count-10. Example:
                            // 20 rows, sRow 8, j 3 gives 11 > 10, so one row is added. Quantity
                            // defaults to 1 and the warehouse comes from the header Tag. j
                            // advances even when a lookup fails, leaving that row untouched.
                            if (objMaterial.RefreshViewMul())
                            {
                                int j = 0;
                                foreach (ClsGy_Material_Model aModel in objMaterial.omodelList)
                                {
                                    if (objMaterial.GetInfoByID(aModel.HItemID))
                                    {
                                        if (sRow + j > grdMain.Rows.Count - 10)
                                        {
                                            grdMain.Rows.Add();
                                        }

                                        grdMain.Rows[sRow + j].Cells[HMaterIDCol].Value = objMaterial.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow + j].Cells[HMaterNumberCol].Value = objMaterial.omodel.HNumber.ToString();
                                        grdMain.Rows[sRow + j].Cells[HMaterNameCol].Value = objMaterial.omodel.HName.ToString();
                                        grdMain.Rows[sRow + j].Cells[HMaterModelCol].Value = objMaterial.omodel.HModel.ToString();
                                        if (objUnit.GetInfoByID(objMaterial.omodel.HUnitID))
                                        {
                                            grdMain.Rows[sRow + j].Cells[HUnitIDCol].Value = objUnit.omodel.HItemID;
                                            grdMain.Rows[sRow + j].Cells[HUnitNameCol].Value = objUnit.omodel.HName;
                                            grdMain.Rows[sRow + j].Cells[HUnitNumberCol].Value = objUnit.omodel.HNumber;
                                        }
                                        grdMain.Rows[sRow + j].Cells[HQtyCol].Value = 1;

                                        ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, sRow + j, HWHIDCol, HWHNameCol, HWHNumberCol);
                                    }
                                    j = j + 1;
                                }
                              

                            }
                           

                            // The editor is reset to the current row's material code, so
                            // committing the edit keeps the looked-up code instead of the typed
                            // filter.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HPropertyNumberCol: //'【属性编码】
                            //'调用【存货辅助属性设置资料】窗体
                            objGy_Property.WherePart = "";
                            // Unfiltered property lookup. Cancelling clears the ID to 0 and blanks
                            // code and name. This case writes the editor through the
                            // EditingControl field rather than the oEdit parameter.
                            if (objGy_Property.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = objGy_Property.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = objGy_Property.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = objGy_Property.oModel.HName;
                                EditingControl.Text = objGy_Property.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                            }
                            break;
                        

                        case HSecUnitNumberCol: //'【辅助计量单位】
                            //'调用【计量单位资料】窗体
                            ClsBaseSelect.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;

                        case HUnitNumberCol: //'【计量单位】
                            //调用【计量单位资料】窗体
                            ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol: //'【仓库编码】
                            ClsBaseSelect.SetGridByWareHouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSPNumberCol: //'【库位编码】
                            string retdesc = "";
                            // The stock-place selector uses the row's warehouse column and also
                            // writes the group ID and name. A non-empty retdesc is shown and the
                            // method returns before the editor text is updated.
                            ClsBaseSelect.SetGridByStockPlaceByWh(grdMain, sRow, HWHIDCol, HSPIDCol, HSPNumberCol, HSPNameCol, HSPGroupIDCol, HSPGroupNameCol, ref retdesc);

                            if (retdesc.Trim() != "")
                            {
                                MessageBox.Show(retdesc);
                                return;
                            }
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                            break;
                        

                        case HSPGroupNumberCol: //'【仓位组编码】
                            // Same select-or-clear pattern as the property lookup, applied to the
                            // stock-place group columns.
                            objGy_StockPlaceGroup.WherePart = "";
                            if (objGy_StockPlaceGroup.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = objGy_StockPlaceGroup.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = objGy_StockPlaceGroup.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = objGy_StockPlaceGroup.oModel.HName;
                                EditingControl.Text = objGy_StockPlaceGroup.oModel.HNumber;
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
        /// A row is treated as empty or filled only by its HMaterIDCol value, for both saving and
        /// row calculation.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        /// <summary>
        /// The edit is cancelled when Xt_BaseBillFun.AllowEdit returns true for grdStatus and the
        /// current column.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int gCol = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, gCol))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Scrolling, resizing a column and changing the row-header width all resync grdSum, which
        /// keeps the summary aligned with grdMain's visible columns.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// After an edit the summary is refreshed and the row recomputed for the column just
        /// edited. The key handler is then removed, so the next grdMain_EditingControlShowing does
        /// not attach a second copy.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_RowCount(e.RowIndex, e.ColumnIndex);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        /// <summary>
        /// Only refreshes the summary in editable states. The row check result is not used.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            
            if (!grdStatus) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            

            if (!CheckGridRow( oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// DataGridView reuses its text editing control between cells, so the KeyDown handler is
        /// attached here each time an editor appears and removed in grdMain_CellEndEdit.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {

                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    // Get a reference to the TextBox control
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    // Set up the event handler for the TextBox.
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }

        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The current row and column come from the grid at keypress time, and the key is
            // passed as its integer value, so Sub_GridKey compares against (int)Keys.F7.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);

        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Preview and print share a flow: choose a template in Gy_OpenTmp and, only when it
        /// returns OK, load that template and run it. A cancelled dialog does nothing.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp openTmp = new Gy_OpenTmp();
            openTmp.sBillName = ModName;
            openTmp.sBillModel = ModCaption;
            openTmp.ShowDialog();

            if (openTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(openTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new GridppReport is created on each call, so the two handlers are attached once
            // per report object.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// Fills header fields by name before records post. The template must define 单据号, 日期, 部门
        /// and 表头备注. The date comes from DateTime.ToString, so it carries the current culture's
        /// format and the time of day.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            GridppReport report = Report;
            report.FieldByName("单据号").AsString = txtHBillNo.Text;
            report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            report.FieldByName("部门").AsString = txtHDeptID.Text;
            report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail records are copied from grdMain through the hidden grdPrint. HMaterIDCol is
            // passed along with both grids.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
        }

        /// <summary>
        /// Opens the template dialog for this bill type and ignores its result.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp openTmp = new Gy_OpenTmp();
            openTmp.sBillName = ModName;
            openTmp.sBillModel = ModCaption;
            openTmp.ShowDialog();

        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp openTmp = new Gy_OpenTmp();
            openTmp.sBillName = ModName;
            openTmp.sBillModel = ModCaption;
            openTmp.ShowDialog();

            if (openTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(openTmp.sOpenTmp);
                Report.Print(true);
            }
        }

        /// <summary>
        /// Rebuilds both grids and adds one row per selected source line whose BillType is "3708".
        /// Each row is filled from a query on the source view by main and sub ID, and entries of
        /// any other type are skipped. oSumGrid.Changelock is held for the whole fill and released
        /// before the summary refresh.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet myDataSet;
            ClsCN ocn = new ClsCN();

            //*****************************************************************
            //以下是执行查询语句；
            //*****************************************************************
            oSumGrid.Changelock = true;
            initGrid();
            initGrid_Sub();
            int j;
            j = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                if (oSelect.BillType == "3708")
                {
                    // j counts only the rows added and is used as the grid row index.
                    j++;
                    grdMain.Rows.Add();
                    // DoEvents lets the window repaint between the per-row queries.
                    Application.DoEvents();
                    myDataSet = ocn.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_Sc_ICMOSortBillList_Source");
                    Sub_WriteInForm(myDataSet.Tables[0], j);
                    Application.DoEvents();
                }
                
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Reads only the first row of the table, so the table must have at least one. Every call
        /// also overwrites the header department, so the last source line decides it. The source
        /// view's columns are read by name.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString(); 
            txtHDeptID.Text = oTable.Rows[0]["部门名称"].ToString();

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["产品规格"].ToString();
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


            grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单主内码"]);
            grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单子内码"]);
            grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["采购订单号"]);

            grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["销售订单主内码"]);
            grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = ClsPub.isLong(oTable.Rows[0]["销售订单子内码"]);
            grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["销售订单号"]);
        }

        /// <summary>
        /// After a header warehouse is chosen, SetGridWarehouse is called with the new Tag and
        /// grdMain's material and warehouse columns.
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByWarehouse(txtHWHID);
            ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        /// <summary>
        /// Each header lookup box calls ClsPub_BLL.Sub_ClearText on every text change.
        /// </summary>
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHWHID);
        }

        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(txtHManagerID);
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHManagerID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHKeeperID);
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByDept(txtHDeptID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }

        /// <summary>
        /// Called after redblue has flipped. In 新增 or 修改, Cancel flips it back, while OK starts a
        /// fresh bill whose grid is rebuilt in the new style, dropping unsaved edits. In 释放 the
        /// flip stands, though Sub_OperStatus keeps the button disabled there.
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.新增 || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.修改)
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    if (redblue.Checked)
                        redblue.Checked = false;
                    else
                        redblue.Checked = true;
                }
                else
                    Sub_AddBill();
            }
        }

        /// <summary>
        /// Flips the checked state, then Sub_ChangeSourceBill decides whether to keep the flip.
        /// </summary>
        private void redblue_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// The hidden-columns dialog edits settings keyed by the form name. HideGridView then
        /// applies them to grdMain from the application path. The 隐藏列设置 menu item does the same.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide objGridView_Hide = new Gy_GridView_Hide();
            objGridView_Hide.KeyItem = this.Name;
            objGridView_Hide.oGrd = grdMain;
            objGridView_Hide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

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

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide objGridView_Hide = new Gy_GridView_Hide();
            objGridView_Hide.KeyItem = this.Name;
            objGridView_Hide.oGrd = grdMain;
            objGridView_Hide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// Function-key reports on the current row's material: F1 recent purchase receipts, F2
        /// recent sales issues, F3 the stock in/out procedure with the material ID as its argument,
        /// F12 current inventory. A row with no material returns before any key is checked.
        /// </summary>
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string sSQLReport = "";
            string sWhereReport = "";
            Gy_ReportQuery reportQuery;

            if (grdMain.CurrentRow != null)
            {
                if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F1)
            {
                sSQLReport = "select top 50 * from  h_v_Kf_POStockInBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) + " order by hmainid desc";
                sWhereReport = "";
                reportQuery = new Gy_ReportQuery();
                reportQuery.sSQL = sSQLReport;
                reportQuery.sDlgWhere = sWhereReport;
                reportQuery.ModCaption = "采购入库记录";
                reportQuery.ShowDialog();
                
            }

            if (e.KeyCode == Keys.F2)
            {
                sSQLReport = "select top 50 * from  h_v_Kf_SellOutBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) + " order by hmainid desc";
                sWhereReport = "";
                reportQuery = new Gy_ReportQuery();
                reportQuery.sSQL = sSQLReport;
                reportQuery.sDlgWhere = sWhereReport;
                reportQuery.ModCaption = "销售出库记录";
                reportQuery.ShowDialog();
                
            }

            if (e.KeyCode == Keys.F3)
            {
                sSQLReport = "exec h_p_Kf_ICStockBillList_F3 ";
                sWhereReport = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                reportQuery = new Gy_ReportQuery();
                reportQuery.sSQL = sSQLReport;
                reportQuery.sDlgWhere = sWhereReport;
                reportQuery.ModCaption = "出入库记录";
                reportQuery.ShowDialog();
            }

            if (e.KeyCode == Keys.F12)
            {
                sSQLReport = "select * from  h_v_KF_ICInventoryList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value);
                sWhereReport = "";
                reportQuery = new Gy_ReportQuery();
                reportQuery.sSQL = sSQLReport;
                reportQuery.sDlgWhere = sWhereReport;
                reportQuery.ModCaption = "及时库存";
                reportQuery.ShowDialog();
            }

        }

        /// <summary>
        /// Clicking a row shows its material's stock quantity in the bar under the grid.
        /// </summary>
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (grdMain.CurrentRow == null) return;
            ShowStockQty(grdMain.CurrentRow.Index);
        }

        /// <summary>
        /// The label is blanked when the row has no material or GetStockQty fails, so a stale
        /// figure never stays up.
        /// </summary>
        private void ShowStockQty(int sRow)
        { 
        ClsGy_Material_View objMaterial = new ClsGy_Material_View();
            if (ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0)
            {
                string  sStockQty="";
                if (objMaterial.GetStockQty(ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value),ref sStockQty))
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

        /// <summary>
        /// Enter in a header lookup box opens a drop-down selector. ClsPub_BLL.SetXY first computes
        /// its position from the form, the P1 panel, the group box and the text box. The other four
        /// header boxes follow the same pattern.
        /// </summary>
        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHWHID, ref x, ref y);
                ClsBaseDownSelect.SetTextByWarehouse(txtHWHID, x, y);
            }
        }

        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHDeptID, ref x, ref y);
                ClsBaseDownSelect.SetTextByDepartment(txtHDeptID, x, y);
            }
        }

        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHKeeperID, ref x, ref y);
                ClsBaseDownSelect.SetTextByEmployee(txtHKeeperID, x, y);
            }
        }

        private void txtHManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHManagerID, ref x, ref y);
                ClsBaseDownSelect.SetTextByEmployee(txtHManagerID, x, y);
            }
        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHSecManagerID, ref x, ref y);
                ClsBaseDownSelect.SetTextByEmployee(txtHSecManagerID, x, y);
            }
        }

        /// <summary>
        /// Handles Enter only while a grdMain cell is in edit mode, and returns true in that case
        /// so the grid never receives it. enterkey is reset on every key and set when this path
        /// runs.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            enterkey = false;
            if (keyData == Keys.Return)
            {
                if (grdMain.IsCurrentCellInEditMode)
                {
                    enterkey = true;
                    // In any column other than HMaterNumberCol Enter is swallowed, so the
                    // cell stays in edit mode instead of moving down.
                    if (grdMain.CurrentCell.ColumnIndex != HMaterNumberCol)
                        return true;
                    // The popup position is estimated by summing the heights of displayed rows
                    // from the current row down to row 1, and the widths of displayed columns
                    // likewise, each starting from 40. Example: current row 3 with rows 1-3 shown
                    // at 23 pixels gives 40+69=109, and y is the form top plus the grid top plus
                    // 109 plus 35.
                    int RowHeight = 40;
                    for (int i = grdMain.CurrentCell.RowIndex; i > 0; i--)
                    {
                        if (grdMain.Rows[i].Displayed)
                            RowHeight = RowHeight + grdMain.Rows[i].Height;
                    }
                    int ColWidth = 40;
                    for (int i = grdMain.CurrentCell.ColumnIndex; i > 0; i--)
                    {
                        if (grdMain.Columns[i].Displayed)
                            ColWidth = ColWidth + grdMain.Columns[i].Width;
                    }
                    int x = this.Location.X + grdMain.Location.X + ColWidth;
                    int y = this.Location.Y + grdMain.Location.Y + RowHeight + 35;
                    // The editor's text is copied into the cell first, because the edit has not
                    // been committed while Enter is being processed.
                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value = EditingControl.Text;
                    string ssMaterNumber = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value);
                    ClsBaseDownSelect.SetGridByMater(grdMain, ssMaterNumber, grdMain.CurrentRow.Index, HMaterIDCol, x, y);
                    // When the selector set a material ID, code, name, model and unit are filled
                    // and quantity defaults to 1. The editor is then synced so the later commit
                    // keeps the looked-up code.
                    if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)!=0)
                    {
                        ClsGy_Material_View objMaterial = new ClsGy_Material_View();
                        ClsGy_Unit_View objUnit = new ClsGy_Unit_View();
                        ClsGy_MatePriceSup_Ctl objMaterPriceSup_Ctl = new ClsGy_MatePriceSup_Ctl();
                        
                        if (objMaterial.GetInfoByID(ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                        {
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = objMaterial.omodel.HNumber;
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = objMaterial.omodel.HModel;
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = objMaterial.omodel.HName;
                            // The unit ID is first taken from the material. If the unit lookup
                            // succeeds, it is replaced by the unit's own ID along with its name
                            // and code.
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = objMaterial.omodel.HUnitID.ToString();
                            if (objUnit.GetInfoByID(objMaterial.omodel.HUnitID))
                            {
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = objUnit.omodel.HItemID;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = objUnit.omodel.HName;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = objUnit.omodel.HNumber;
                            }
                            grdMain.Rows[grdMain.CurrentRow.Index].Cells[HQtyCol].Value = 1;
                            EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                        }
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Loads the barcode lines and switches to the second tab, which holds grdSub.
        /// </summary>
        private void tm_Click(object sender, EventArgs e)
        {
            Sub_ShowBill_Sub();
            tabControl1.SelectedIndex = 1;
        }

        /// <summary>
        /// Loads the barcode lines of the bill shown, via BillOld.ShowBill_Scheme by HInterID, into
        /// grdSub. A load failure shows the message and leaves grdSub as it was.
        /// </summary>
        public void Sub_ShowBill_Sub()
        {
            ClsGy_Warehouse_View objWarehouse = new ClsGy_Warehouse_View();
            ClsGy_Material_View objMaterial = new ClsGy_Material_View();

            if (BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) != true)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            initGrid_Sub();
            int x = 0;
            foreach (ClsKf_OtherOutBillScheme Sub in BillOld.DetailSubColl)
            {
                
                // Same row-reuse rule as Sub_ShowBill: a row is added once x reaches the last
                // existing row, so grdSub ends with a spare row.
                if (!(x < grdSub.RowCount - 1))

                    grdSub.Rows.Add();
                int iRow = x;
                grdSub.Rows[iRow].Cells[SecHTagCol].Value = "*";
                grdSub.Rows[iRow].Cells[SecHSourceBillNoCol].Value = Sub.HSourceBillNo;
                grdSub.Rows[iRow].Cells[SecHSourceInterIDCol].Value = Sub.HSourceInterID.ToString();
                grdSub.Rows[iRow].Cells[SecHSourceEntryIDCol].Value = Sub.HSourceEntryID.ToString();
                grdSub.Rows[iRow].Cells[SecHSourceBillTypeCol].Value = Sub.HSourceBillType.Trim();
               
                        grdSub.Rows[iRow].Cells[SecHMaterIDCol].Value = Sub.HMaterID.ToString();
                        if (objMaterial.GetInfoByID(Sub.HMaterID))
                        {
                            grdSub.Rows[iRow].Cells[SecHMaterNumberCol].Value = objMaterial.omodel.HNumber;
                            grdSub.Rows[iRow].Cells[SecHMaterNameCol].Value = objMaterial.omodel.HName;
                            grdSub.Rows[iRow].Cells[SecHMaterModelCol].Value = objMaterial.omodel.HModel;
                            
                        }
                        else
                        {
                            grdSub.Rows[iRow].Cells[SecHMaterNumberCol].Value = "";
                            grdSub.Rows[iRow].Cells[SecHMaterNameCol].Value = "";
                            grdSub.Rows[iRow].Cells[SecHMaterModelCol].Value = "";
                            
                        }
                
                grdSub.Rows[iRow].Cells[SecHWhIDCol].Value = Sub.HWhID.ToString(); 
                // Unknown warehouses blank both code and name, but the warehouse ID already
                // written stays in the hidden column.
                if ( objWarehouse.GetInfoByID (Sub.HWhID))
                {
                    grdSub.Rows[iRow].Cells[SecHWhNumberCol].Value = objWarehouse.omodel.HNumber;
                    grdSub.Rows[iRow].Cells[SecHWhNameCol].Value = objWarehouse.omodel.HName;
                }
                else
                {
                    grdSub.Rows[iRow].Cells[SecHWhNameCol].Value = "";
                    grdSub.Rows[iRow].Cells[SecHWhNumberCol].Value = "";
                }


                grdSub.Rows[iRow].Cells[SecHBarCodeCol].Value = Sub.HBarCode; 
                grdSub.Rows[iRow].Cells[SecHQtyCol].Value = Sub.HQty.ToString();
                x = x + 1;
            }
            // The barcode summary is refreshed once, after all rows are written.
            Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
        }
    }
}
