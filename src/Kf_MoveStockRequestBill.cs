/*
 * Edits one stock transfer request at a time: header fields for department, in and out warehouses
 * and people, plus a detail grid of materials with quantities, prices and amounts. BillOld holds
 * the stored bill, and Sub_ShowBill reloads it by HInterID. Sub_SaveBill builds BillNew from the
 * controls and the grid, then adds or modifies it. BillStatus (View, Add, Edit) decides through
 * Sub_OperStatus which actions and inputs are live, and grdStatus gates grid key handling. The
 * one-shot timer1 tick does the first load, so a caller opening an existing bill sets
 * BillOld.omodel.HInterID, with BillStatus still View, before that tick.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Pub_Class;
using DBUtility;
using Model;
using DAL;
using BLL;


namespace WarM
{
    public partial class Kf_MoveStockRequestBill : System.Windows.Forms.Form
    {
        /// <summary>
        /// Filled from the controls on each save. Sub_SaveBill and Sub_AddBill replace it with a
        /// fresh object, and after an add its HInterID is copied into BillOld so the saved bill can
        /// be reloaded.
        /// </summary>
        public ClsKf_MoveStockRequestBill BillNew = new ClsKf_MoveStockRequestBill();
        /// <summary>
        /// The bill as last read from the store. Sub_ShowBill, Sub_EditBill and Sub_DeleteBill
        /// reload it by omodel.HInterID. The check, uncheck, close, reopen, void and unvoid actions
        /// all act on that id, so it must point at the bill on screen.
        /// </summary>
        public ClsKf_MoveStockRequestBill BillOld = new ClsKf_MoveStockRequestBill();

        /// <summary>
        /// Only ever set to true in this form: after a save, after a delete attempt, and after a
        /// check, uncheck, close, reopen, void or unvoid succeeds.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Starts as View. Sub_OperStatus switches on it. timer1_Tick uses it to choose between
        /// showing BillOld and starting a new bill, and Sub_SaveBill uses Add to choose AddBill
        /// over ModifyBill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = ClsPub.Enum_BillStatus.View;
        public Int64 KeyID = 0;
        /// <summary>
        /// True in Add and Edit and false in View, as set by Sub_OperStatus. Sub_GridKey and
        /// grdMain_CellLeave return at once when it is false, and grdMain_CellBeginEdit passes it
        /// to AllowEdit.
        /// </summary>
        public bool grdStatus;

        /// <summary>
        /// Ties grdMain to the grdSum total row once Kf_MoveStockRequestBill_Load sets its grids.
        /// The row add and delete buttons, SetSumGrid and the edit checks all work through it, and
        /// the grid handlers set its EditStatus.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Created anew by Sub_SetReport for each preview or print. ReportBeforePostRecord and
        /// ReportFetchRecordByDataTable read this field, so they only work once Sub_SetReport has
        /// run.
        /// </summary>
        private gregn6Lib.GridppReport Report;

        #region 表头列索引

        /// <summary>
        /// Column positions in grdMain. initGrid sets ColumnCount to 48, one more than the last
        /// index HEntryIDCol, and every cell read or write in this form goes through these
        /// constants. Adding a column therefore means shifting every later index and raising that
        /// count.
        /// </summary>
        public const Int16 HTagCol = 0;
        public const Int16 HSnoCol = 1;
        public const Int16 HMaterIDCol = 2;
        /// <summary>
        /// A row counts as filled only when this hidden id converts to nonzero. IsNullRow, the save
        /// loop, grdMain_KeyDown and the report fill all test it.
        /// </summary>
        public const Int16 HMaterNumberCol = 3;
        public const Int16 HMaterNameCol = 4;
        public const Int16 HMaterModelCol = 5;
        public const Int16 HPropertyIDCol = 6;
        public const Int16 HPropertyNumberCol = 7;
        public const Int16 HPropertyNameCol = 8;
        public const Int16 HSecUnitIDCol = 9;
        public const Int16 HSecUnitNumberCol = 10;
        public const Int16 HSecUnitNameCol = 11;
        public const Int16 HSecUnitRateCol = 12;
        public const Int16 HUnitIDCol = 13;
        public const Int16 HUnitNumberCol = 14;
        public const Int16 HUnitNameCol = 15;
        /// <summary>
        /// HQtyMustCol and HQtyCol both appear in sGrdRight in initGrid. On save HQty must be above
        /// zero, while HQtyMust is not checked.
        /// </summary>
        public const Int16 HQtyMustCol = 16;
        public const Int16 HQtyCol = 17;
        /// <summary>
        /// HPriceCol with HMoneyCol, and HOutPriceCol with HOutMoneyCol, each form a triple with
        /// HQtyCol that Sub_RowCount recomputes after an edit.
        /// </summary>
        public const Int16 HPriceCol = 18;
        public const Int16 HMoneyCol = 19;
        public const Int16 HOutPriceCol = 20;
        public const Int16 HOutMoneyCol = 21;
        /// <summary>
        /// Row in-warehouse id. SetGridWarehouse_IF fills it from the header txtHWHID.Tag when a
        /// material is picked or when the header warehouse is chosen.
        /// </summary>
        public const Int16 HWHIDCol = 22;
        public const Int16 HWHNumberCol = 23;
        public const Int16 HWHNameCol = 24;
        /// <summary>
        /// Row out-warehouse id, filled the same way from txtHSCWHID.Tag.
        /// </summary>
        public const Int16 HSCWHIDCol = 25;
        public const Int16 HSCWHNumberCol = 26;
        public const Int16 HSCWHNameCol = 27;
        public const Int16 HRemarkCol = 28;
        public const Int16 HPOOrderInterIDCol = 29;
        public const Int16 HPOOrderEntryIDCol = 30;
        public const Int16 HPOOrderBillNoCol = 31;
        public const Int16 HSeOrderInterIDCol = 32;
        public const Int16 HSeOrderEntryIDCol = 33;
        public const Int16 HSeOrderBillNoCol = 34;
        public const Int16 HICMOInterIDCol = 35;
        public const Int16 HICMOEntryIDCol = 36;
        public const Int16 HICMOBillNoCol = 37;
        /// <summary>
        /// The source, relation and row close columns from 38 to 46 are hidden by initGrid, except
        /// the source bill number at 40. They are still round-tripped: Sub_ShowBill writes them and
        /// Sub_SaveBill reads them back, so a saved bill keeps its source links.
        /// </summary>
        public const Int16 HSourceInterIDCol = 38;
        public const Int16 HSourceEntryIDCol = 39;
        public const Int16 HSourceBillNoCol = 40;
        public const Int16 HSourceBillTypeCol = 41;
        public const Int16 HRelationQtyCol = 42;
        public const Int16 HRelationMoneyCol = 43;
        public const Int16 HCloseManCol = 44;
        public const Int16 HEntryCloseDateCol = 45;
        public const Int16 HCloseTypeCol = 46;
        /// <summary>
        /// Hidden. Sub_ShowBill puts the stored entry id here, but Sub_SaveBill does not read it
        /// and numbers entries from the row position instead.
        /// </summary>
        public const Int16 HEntryIDCol = 47;

        #endregion

        #region 权限判断

        /// <summary>
        /// Passed as sBillName to Gy_OpenTmp when a print template is chosen, together with
        /// ModCaption as sBillModel.
        /// </summary>
        public const string ModName = "1243";
        /// <summary>
        /// Also copied into the window title and lblCaption on load, replacing the designer texts.
        /// </summary>
        public const string ModCaption = "调拨申请单";
        public const string ModRightName = "Kf_MoveStockRequestBill";
        public const string ModRightNameEdit = "Kf_MoveStockRequestBill_Edit";
        /// <summary>
        /// Right name checked through Security_Log before both check and uncheck.
        /// </summary>
        public const string ModRightNameCheck = "Kf_MoveStockRequestBill_Check";
        /// <summary>
        /// Checked before both close and reopen.
        /// </summary>
        public const string ModRightNameClose = "Kf_MoveStockRequestBill_Close";
        /// <summary>
        /// Checked before both void and unvoid, but not before Sub_DeleteBill.
        /// </summary>
        public const string ModRightNameDelete = "Kf_MoveStockRequestBill_Delete";

        public const string ModRightNameMoney = "Kf_MoveStockRequestBill_Money";
        public const string ModRightNameQty = "Kf_MoveStockRequestBill_Qty";
        #endregion

        #region 初始化

        /// <summary>
        /// Only builds the controls. Nothing is loaded here, because timer1 is enabled in
        /// InitializeComponent and its first tick does the loading.
        /// </summary>
        public Kf_MoveStockRequestBill()
        {
            InitializeComponent();
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// Resets the form to an empty bill: Xt_BaseBillFun clears the header group box, the audit
        /// labels in panel2 are blanked, and initGrid reapplies the grid columns. Sub_ShowBill
        /// calls it before filling, so a shown bill's header never keeps values from the previous
        /// one.
        /// </summary>
        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            // The maker becomes the current user. Sub_ShowBill overwrites it with the stored maker
            // afterwards.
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
            // initGrid runs on every clear, so the column count, headers and hidden columns are
            // set again for every shown or new bill.
            initGrid();

        }

        //显示单据
        public void Sub_ShowBill()
        {
            // Each view object is reused for several lookups. Its omodel is overwritten by every
            // GetInfoByID call, so values are copied out right after each successful call.
            ClsIF_Warehouse_View oWh = new ClsIF_Warehouse_View();
            ClsIF_Employee_View oEmp = new ClsIF_Employee_View();
            ClsIF_Department_View oDept = new ClsIF_Department_View();
            ClsIF_Supplier_View oSup = new ClsIF_Supplier_View();
            ClsIF_Material_View oMater = new ClsIF_Material_View();
            ClsIF_Property_View oPro = new ClsIF_Property_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            // Reloads by the id already in BillOld, so callers set BillOld.omodel.HInterID first.
            // On failure the message comes from ClsPub.sExeReturnInfo and the controls keep
            // whatever they showed before.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing only after a successful load keeps the old bill on screen when the load
            // fails.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // For each lookup the name goes into Text and the id, as a string, into Tag, which is
            // what Sub_AllowSave and Sub_SaveBill read. Text is set before Tag, so the TextChanged
            // handler calling Sub_ClearText runs before the id is stored. When the id is not
            // found, only Text is blanked and Tag keeps its earlier value.
            if (oSup.GetInfoByID(BillOld.omodel.HSupID) == true)
            {
                txtHSupID.Text = oSup.omodel.HName;
                txtHSupID.Tag = oSup.omodel.HItemID.ToString();
            }
            else
            {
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
            // oWh serves both the in-warehouse HWHID here and the out-warehouse HSCWHID below.
            if (oWh.GetInfoByID(BillOld.omodel.HWHID) == true)
            {
                txtHWHID.Text = oWh.omodel.HName;
                txtHWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
            if (oWh.GetInfoByID(BillOld.omodel.HSCWHID) == true)
            {
                txtHSCWHID.Text = oWh.omodel.HName;
                txtHSCWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHSCWHID.Text = "";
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
            // The acceptor field (验收). Sub_AllowSave requires it, unlike the salesman and manager
            // fields filled above.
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
            // The audit labels are filled from stored text. Sub_OperStatus later decides the
            // bill's state from these labels, so they must be set before it runs.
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
            // Rows are written from index 0 on, and a row is added whenever i reaches RowCount -
            // 1. This keeps one blank row after the last detail. Starting with one row, i = 0 adds
            // a second row and fills row 0, then i = 1 adds a third and fills row 1. If the grid
            // already has more rows, none are added until i gets there.
            foreach (ClsKf_MoveStockRequestBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // The hidden HTagCol is marked only for rows loaded from the store.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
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
                // Numbers are stored in the cells as strings. Sub_SaveBill converts them back with
                // isLong, isDoule, isSingle and isBool.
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
                grdMain.Rows[i].Cells[HOutPriceCol].Value = oSub.HOutPrice.ToString();
                grdMain.Rows[i].Cells[HOutMoneyCol].Value = oSub.HOutMoney.ToString();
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
                grdMain.Rows[i].Cells[HSCWHIDCol].Value = oSub.HSCWHID.ToString();
                if (oWh.GetInfoByID(oSub.HSCWHID) == true)
                {
                    grdMain.Rows[i].Cells[HSCWHNumberCol].Value = oWh.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSCWHNameCol].Value = oWh.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSCWHNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSCWHNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value = oSub.HPOOrderInterID.ToString();
                grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value = oSub.HPOOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value = oSub.HPOOrderBillNo;
                grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oSub.HSeOrderInterID.ToString();
                grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oSub.HSeOrderEntryID.ToString();
                grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oSub.HSeOrderBillNo;
                grdMain.Rows[i].Cells[HICMOInterIDCol].Value = oSub.HICMOInterID.ToString();
                grdMain.Rows[i].Cells[HICMOEntryIDCol].Value = oSub.HICMOEntryID.ToString();
                grdMain.Rows[i].Cells[HICMOBillNoCol].Value = oSub.HICMOBillNo;
                grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oSub.HSourceInterID.ToString();
                grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oSub.HSourceEntryID.ToString();
                grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oSub.HSourceBillNo;
                grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oSub.HSourceBillType;
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                // The row close date is written with the default DateTime string, which
                // Sub_SaveBill parses back with isDate.
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType.ToString();
                i++;
            }
            // BillStatus is not changed here. Sub_OperStatus applies whatever status the caller
            // already set, normally View.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// Switches the shown bill to Edit after four gates, each of which stops with a message:
        /// the bill must reload, have no checker, have HBillStatus of 1 or less, and pass
        /// Fun_AllowEditBill. The reload checks the stored state rather than what the form shows,
        /// and it does not refresh the controls.
        /// </summary>
        private void Sub_EditBill()
        {


            // Reason receives the explanation from ShowBill and from Fun_AllowEditBill, but only
            // the latter's is shown.
            string Reason = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Reason))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            //当单据已被审核时，不允许修改
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            //当单据已被关闭、作废时，不允许修改
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;

            }

            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref Reason))
            {
                MessageBox.Show(Reason + "，不允许修改", "提示");
                return;
            }


            // The status is set before Sub_OperStatus because that method switches on it. For Edit
            // it enables gbUp, the row buttons and save.
            BillStatus = ClsPub.Enum_BillStatus.Edit;

            Sub_OperStatus();
            // The updater label shows the current user while editing. Sub_SaveBill does not read
            // it.
            this.txtHUpDater.Text = ClsPub.CurUserName;


            // Sub_OperStatus enabled the whole header group, so the bill number box is turned off
            // on its own. In Edit the number cannot change, and Sub_AddBill turns the box back on.
            txtHBillNo.Enabled = false;


        }

        /// <summary>
        /// Deletes the shown bill after the same gates as Sub_EditBill, plus Fun_AllowDeleteBill
        /// and a confirmation, then moves to a neighbouring bill.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string Reason = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Reason))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }

            //当单据已被审核时，不允许删除
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            //当单据已被关闭、作废时，不允许删除
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
                return;

            }

            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref Reason))
            {
                MessageBox.Show(Reason + "，不允许删除", "提示");
                return;
            }




            // Nothing is deleted unless OK is chosen.
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // DeleteBill reports its failure reason through the shared ClsPub.sExeReturnInfo
                // string, as the other store calls here do.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");

                    // A fresh BillOld drops the deleted bill's data. Navigation below is keyed on
                    // txtHBillNo.Text, which still shows the deleted number.
                    BillOld = new ClsKf_MoveStockRequestBill();


                    // Tries the next bill, then the previous one. If neither leaves a nonzero
                    // HInterID in BillOld, the form is cleared. Sub_Next and Sub_Prev only show a
                    // bill when one is found.
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }

                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    // Back in View, whichever bill, if any, ends up shown.
                    BillStatus = ClsPub.Enum_BillStatus.View;
                    Sub_OperStatus();

                }
            }
        }

        #region 表格相关

        //保存表格
        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves grdMain's layout under this form's Name. mrlk_Click resets it under the same
            // key, and Kf_MoveStockRequestBill_FormClosing saves it again on every close.
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // oSumGrid carries grdMain and grdSum, so the row helpers work on this form's grids.
            // Sub_OperStatus enables these buttons only in Add and Edit.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);

        }

        //默认表格
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Resets grdMain's columns to the default layout for this form's Name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        #endregion

        /// <summary>
        /// Discards unsaved work only in Add or Edit, and only after OK. It then starts a fresh new
        /// bill through Sub_AddBill instead of reloading the bill shown before editing.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.Add || BillStatus == ClsPub.Enum_BillStatus.Edit)
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_AddBill();
                }
        }

        /// <summary>
        ///  界面控件画线
        /// </summary>
        private void Kf_MoveStockRequestBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray line under each of the ten audit value labels in panel2, from
            // the label's left edge to its right edge along its bottom. For txtHMaker at (71, 13),
            // sized 98 by 15, the line runs from (71, 28) to (169, 28).
            Graphics aGraphics = panel2.CreateGraphics();

            // This local P1 hides the panel field P1 inside this method.
            Pen P1 = new Pen(Color.Gray);
            P1.Width = 1.0F;

            aGraphics.DrawLine(P1, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
            new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));

            aGraphics.DrawLine(P1, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
            new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));

            aGraphics.DrawLine(P1, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
            new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));

            aGraphics.DrawLine(P1, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
            new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            aGraphics.DrawLine(P1, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
            new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));

            aGraphics.DrawLine(P1, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
            new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            aGraphics.DrawLine(P1, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
            new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));

            aGraphics.DrawLine(P1, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
            new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));

            aGraphics.DrawLine(P1, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
            new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));

            aGraphics.DrawLine(P1, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
            new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }
        #endregion

        #region 窗口事件

        /// <summary>
        /// Connects the sum helper to grdMain and grdSum and sets the captions from ModCaption.
        /// </summary>
        private void Kf_MoveStockRequestBill_Load(object sender, EventArgs e)
        {
            // NoCol is HSnoCol, the sequence-number column the sum grid numbers.
            oSumGrid.NoCol = HSnoCol;
            // These must be set before any Xt_BaseBillFun call that takes oSumGrid, since that is
            // how those calls reach the grids.
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Shows the first stored bill, or starts a new one when GetFirstBill finds none. BillOld
        /// is replaced before the search.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;
            BillOld = new ClsKf_MoveStockRequestBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
            else
                Sub_AddBill();

        }

        /// <summary>
        /// Looks up the bill before the one whose number is in txtHBillNo. If none is found,
        /// nothing is reloaded and Sub_OperStatus is not called, so the screen stays as it was
        /// although BillStatus is now View.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;

            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();

        }

        /// <summary>
        /// Same as Sub_Prev, but searching forward from the number in txtHBillNo.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;

            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
                Sub_ShowBill();

        }

        /// <summary>
        /// Shows the last stored bill. Unlike Sub_First, it does not start a new bill when none is
        /// found; it only leaves BillOld replaced.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.View;
            BillOld = new ClsKf_MoveStockRequestBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();

        }

        /// <summary>
        /// Checks the shown bill: Security_Log must grant ModRightNameCheck, Fun_AllowCheckBill
        /// must pass, and then CheckBill writes the check. On success Sub_ShowBill reloads the
        /// bill, and the now filled checker label makes Sub_OperStatus show the checked picture and
        /// enable uncheck. The toolbar button is only enabled in View, but Sub_OperStatus does not
        /// manage the menu entry.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName)) return;

            string Reason = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref Reason))
            {
                MessageBox.Show(Reason + "，不允许审核", "提示");
                return;
            }

            // CheckBill works on the stored bill by HInterID, not on the values on screen.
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
        /// Reverses a check. Two overloads of Fun_AllowAbandonCheckBill run in turn. When the one
        /// given the stored checker name fails, a fixed message says the operator does not match
        /// the checker; when the one given the bill fails, its own reason is shown.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName)) return;

            string Reason = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref Reason))
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref Reason))
            {
                MessageBox.Show(Reason + "，不允许反审核", "提示");
                return;
            }




            // After AbandonCheck succeeds, the reload blanks the checker label, which sends
            // Sub_OperStatus back to the unchecked state.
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
        /// Closes the shown bill once the close right and Fun_AllowCloseBill pass. After the
        /// reload, a filled close label together with a filled checker label makes Sub_OperStatus
        /// show the closed picture and disable check, uncheck, edit and delete.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName)) return;

            string Reason = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref Reason))
            {
                MessageBox.Show(Reason + "，不允许关闭", "提示");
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
        /// Reopens a closed bill through CancelClose, guarded by the same close right and by
        /// Fun_AllowCancelBill.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName)) return;

            string Reason = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref Reason))
            {
                MessageBox.Show(Reason + "，不允许恢复", "提示");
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
        /// Voids the shown bill through Cancelltion, guarded by ModRightNameDelete and
        /// Fun_AllowCancelltionBill. After the reload, a filled void label makes Sub_OperStatus
        /// disable every edit action and show the deleted picture.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName)) return;

            string Reason = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref Reason))
            {
                MessageBox.Show(Reason + "，不允许作废", "提示");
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
        /// Undoes a void through AbandonCancelltion, guarded by the same delete right and by
        /// Fun_AllowAbandonCancelltionBill.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName)) return;

            string Reason = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref Reason))
            {
                MessageBox.Show(Reason + "，不允许恢复正常", "提示");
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


        #region  工具栏事件

        /// <summary>
        /// Each toolbar click only forwards to the matching Sub_ method. Enabling and disabling
        /// these buttons happens in Sub_OperStatus.
        /// </summary>
        private void xz_Click(object sender, EventArgs e)
        {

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

        /// <summary>
        /// gb, hf, zf and zc call the same close, reopen, void and unvoid methods as the entries of
        /// the qt drop-down menu.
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
        /// The four navigation buttons are hidden in InitializeComponent, but Sub_OperStatus still
        /// enables or disables them.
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
        /// Closing raises Kf_MoveStockRequestBill_FormClosing, which saves the grid layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the shown bill into a new one through Sub_CopyBill.
        /// </summary>
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }


        #endregion

        #region  菜单事件

        /// <summary>
        /// The qt drop-down entries call the same methods as the toolbar. Sub_OperStatus never
        /// disables them, so the right and Xt_BaseBillFun checks inside each method are what stop
        /// them in the wrong state.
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
        /// Opens the column hide dialog for grdMain, keyed by this form's Name. Once the dialog
        /// closes, HideGridView applies the saved choices from AppPath to the grid.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide oHide = new Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = grdMain;
            oHide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }
        #endregion
        #region 公共方法

        /// <summary>
        /// Locks or unlocks the header group box and recolours grdMain. The grid's own edits are
        /// gated by grdStatus elsewhere, not here.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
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


        /// <summary>
        /// Turns the shown bill into a new one. The header fields and grid rows stay, the status
        /// becomes Add, a new bill number is made, and the audit labels restart with the current
        /// user as maker. BillOld is kept, but because the status is Add, Sub_SaveBill calls
        /// AddBill.
        /// </summary>
        private void Sub_CopyBill()
        {

            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();


            // CreateBillCode is given BillNew's BillType, and a failure reason would land in
            // ClsPub.sExeReturnInfo.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo);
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
        #endregion

        #endregion

        #region 重载窗体函数

        /// <summary>
        /// Runs once, because the timer is disabled first and so gives no later ticks. In View it
        /// shows BillOld by its current HInterID; otherwise it starts a new bill and refreshes the
        /// sum row.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            Sub_ControlLocation();

            if (BillStatus == ClsPub.Enum_BillStatus.View)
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
        /// Saves grdMain's layout on every close with the same call bclk_Click makes. BillStatus is
        /// set to Add first.
        /// </summary>
        private void Kf_MoveStockRequestBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        #endregion

        #region 业务处理函数
        /// <summary>
        /// Starts an empty bill. Both bill objects are replaced, so BillOld's HInterID is reset and
        /// a later save adds instead of modifying. Sub_OperStatus runs before Sub_ClearBill, and
        /// the bill number is made after the clear.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new ClsKf_MoveStockRequestBill();
            BillOld = new ClsKf_MoveStockRequestBill();
            BillStatus = ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            Sub_ClearBill();


            // A fresh number comes from CreateBillCode for BillNew's BillType. The box is enabled
            // and focused so the number can be changed before saving, and Sub_AllowSave rejects a
            // duplicate.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo);

            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        /// <summary>
        /// Sets which toolbar actions are enabled for BillStatus and, in View, for the state read
        /// from the audit labels. It must run after those labels are filled, since the checker,
        /// close and void labels decide the case. Add and Edit both enable entry and save and
        /// disable navigation, print preview, check and uncheck.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.View:
                    yl.Enabled = true;
                    this.xz.Enabled = true;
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
                    // Unchecked bill: check, edit and delete are on, uncheck is off, and no stamp
                    // picture is shown.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;


                        pic1.Visible = false;
                        pic1.Image = null;

                    }
                    else
                    {
                        // Checked but not closed: only uncheck stays on and the checked picture is
                        // shown. A filled close label with a checker lands in the next branch,
                        // which shows the closed picture with check and uncheck off. For example,
                        // a filled checker with an empty close label gives sh off, qsh on, and xg
                        // and sc off.
                        if (this.txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                        {
                            this.sh.Enabled = false;
                            this.qsh.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;

                            pic1.Visible = true;
                            // Image.FromFile throws if the picture file under AppPath/Pic is
                            // missing, so the Checked, Closed and Deleted pictures must be
                            // present.
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            this.sh.Enabled = false;
                            this.qsh.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;

                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        }

                    }

                    // A filled void label overrides the branches above. Whatever the check and
                    // close state, every edit, row, save, check and uncheck action is turned off
                    // and the deleted picture is shown.
                    if (this.txtHDeleteMan.Text.Trim() == "")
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


                    // View always locks the header inputs and sets grdStatus to false, which stops
                    // grid key lookups.
                    Sub_LrtextStatus(false);
                    grdStatus = false;


                    break;
                // Add: entry, row and save actions are on; navigation, edit, delete, check and
                // preview are off. dy and set are never changed here.
                case ClsPub.Enum_BillStatus.Add:
                    yl.Enabled = false;
                    this.xz.Enabled = false;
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
                // Edit enables exactly the same buttons as Add.
                case ClsPub.Enum_BillStatus.Edit:
                    yl.Enabled = false;
                    this.xz.Enabled = false;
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


        /// <summary>
        /// Stops at the first failure with one message. In order, it requires department,
        /// in-warehouse, out-warehouse, acceptor and keeper, each as a Tag converting to nonzero;
        /// supplier, salesman and manager may stay empty. Then the bill number must not already
        /// exist, and at least one grid row must have a material.
        /// </summary>
        private Boolean Sub_AllowSave()
        {
            if (ClsPub.isLong(this.txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                return false;
            }

            if (ClsPub.isLong(this.txtHWHID.Tag) == 0)
            {
                MessageBox.Show("调入仓库没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHSCWHID.Tag) == 0)
            {
                MessageBox.Show("调出仓库没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("验收没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(this.txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                return false;
            }
            // IsExistBillNo gets the trimmed number along with BillStatus and BillOld's HInterID.
            // The same trimmed text is what Sub_SaveBill stores as HBillNo.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            // One filled row anywhere in the grid is enough. Blank rows in between are skipped on
            // save.
            bool IsRow = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (IsNullRow(i) == false)
                {
                    IsRow = true;
                    break;
                }
            }
            if (IsRow == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存单据
        /// </summary>
        private Boolean Sub_SaveBill()
        {
            Model.ClsKf_MoveStockRequestBillSub oModelSub = new Model.ClsKf_MoveStockRequestBillSub();
            // BillNew is rebuilt from scratch on each save, so nothing from an earlier failed
            // attempt carries over.
            BillNew = new ClsKf_MoveStockRequestBill();


            lblCaption.Focus();


            // Validation runs before anything is copied into BillNew.
            if (!Sub_AllowSave()) return false;


            // Edit and Copy keep BillOld's HInterID so that ModifyBill updates that bill. In Add
            // the id is left as the new object has it.
            if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else
                if (BillStatus == ClsPub.Enum_BillStatus.Copy)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            int i;
            bool Result = false;

            string Reason = "";
            int iYear = 0;
            int iPeriod = 0;
            // Fun_AllowYearPeriod maps the bill date to a year and period and can refuse it. A
            // refusal stops the save with its reason.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref iYear, ref iPeriod, ref Reason))
            {
                MessageBox.Show(Reason, "提示");
                return false;
            }

            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;





            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            // Header ids come from each box's Tag. Optional fields whose Tag converts to 0 are
            // saved as 0.
            BillNew.omodel.HSupID = ClsPub.isLong(this.txtHSupID.Tag);
            BillNew.omodel.HEmpID = ClsPub.isLong(this.txtHEmpID.Tag);
            BillNew.omodel.HWHID = ClsPub.isLong(this.txtHWHID.Tag);
            BillNew.omodel.HSCWHID = ClsPub.isLong(this.txtHSCWHID.Tag);
            BillNew.omodel.HMangerID = ClsPub.isLong(this.txtHMangerID.Tag);
            BillNew.omodel.HSecManagerID = ClsPub.isLong(this.txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(this.txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);



            BillNew.omodel.HExplanation = Pub_Class.ClsPub.isStrNull(this.txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = Pub_Class.ClsPub.isStrNull(this.txtHInnerBillNo.Text);
            // Details are rebuilt from the grid rows that have a material, and the rest are
            // skipped. HEntryID is the row position plus one, so gaps remain: materials in rows 0
            // and 2 are saved as entries 1 and 3.
            BillNew.DetailColl = new List<ClsKf_MoveStockRequestBillSub>();
            for (i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Model.ClsKf_MoveStockRequestBillSub oModelEntry = new Model.ClsKf_MoveStockRequestBillSub();
                    oModelEntry.HEntryID = i + 1;
                    oModelEntry.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);

                    oModelEntry.HSourceInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oModelEntry.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oModelEntry.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oModelEntry.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oModelEntry.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oModelEntry.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oModelEntry.HCloseMan = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oModelEntry.HEntryCloseDate = Pub_Class.ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oModelEntry.HCloseType = Pub_Class.ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    oModelEntry.HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oModelEntry.HPropertyID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    oModelEntry.HSecUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    oModelEntry.HSecUnitRate = Pub_Class.ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    oModelEntry.HUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oModelEntry.HQtyMust = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oModelEntry.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // A row quantity of zero or less aborts the whole save and reports its 1-based
                    // row number. Nothing is written, and BillStatus stays as it was.
                    if (oModelEntry.HQty <= 0)
                    {
                        MessageBox.Show("第" + Pub_Class.ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }

                    oModelEntry.HPrice = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oModelEntry.HMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    oModelEntry.HOutPrice = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HOutPriceCol].Value);
                    oModelEntry.HOutMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[i].Cells[HOutMoneyCol].Value);
                    oModelEntry.HWHID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    oModelEntry.HSCWHID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSCWHIDCol].Value);
                    oModelEntry.HPOOrderInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    oModelEntry.HPOOrderEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    oModelEntry.HPOOrderBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    oModelEntry.HSeOrderInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    oModelEntry.HSeOrderEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    oModelEntry.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                    oModelEntry.HICMOInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HICMOInterIDCol].Value);
                    oModelEntry.HICMOEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[i].Cells[HICMOEntryIDCol].Value);
                    oModelEntry.HICMOBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[i].Cells[HICMOBillNoCol].Value);
                    BillNew.DetailColl.Add(oModelEntry);
                }


            }

            // Only Add calls AddBill. Edit and Copy both go to ModifyBill with the id set above.
            if (BillStatus == ClsPub.Enum_BillStatus.Add)
            {
                Result = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                Result = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }


            if (Result)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes BillNew's HInterID and Sub_ShowBill reloads the
                // stored bill, which also fills the audit labels.
                if (BillStatus == ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.View;

                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else
                    if (BillStatus == ClsPub.Enum_BillStatus.Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.View;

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

        /// <summary>
        /// Configures grdMain's 48 columns: the count, the base settings for this form's Name,
        /// header texts, hidden id and link columns, and the two column lists for the sum helper.
        /// Sub_ClearBill calls it on every clear.
        /// </summary>
        private void initGrid()
        {
            // 48 equals HEntryIDCol + 1, so raising any index above 47 needs a larger count.
            grdMain.ColumnCount = 48;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            this.grdMain.Columns[Kf_MoveStockRequestBill.HMaterNumberCol].HeaderText = "物料代码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HMaterNameCol].HeaderText = "物料名称";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HMaterModelCol].HeaderText = "规格型号";

            this.grdMain.Columns[Kf_MoveStockRequestBill.HPropertyNumberCol].HeaderText = "辅助属性代码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HPropertyNameCol].HeaderText = "辅助属性";

            this.grdMain.Columns[Kf_MoveStockRequestBill.HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSecUnitNameCol].HeaderText = "辅助计量单位";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSecUnitRateCol].HeaderText = "换算率";


            this.grdMain.Columns[Kf_MoveStockRequestBill.HUnitNumberCol].HeaderText = "计量单位代码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HUnitNameCol].HeaderText = "计量单位";

            this.grdMain.Columns[Kf_MoveStockRequestBill.HQtyMustCol].HeaderText = "应收数量";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HQtyCol].HeaderText = "实收数量";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HPriceCol].HeaderText = "单价";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HMoneyCol].HeaderText = "金额";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HOutPriceCol].HeaderText = "调出单价";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HOutMoneyCol].HeaderText = "调出金额";

            this.grdMain.Columns[Kf_MoveStockRequestBill.HWHNumberCol].HeaderText = "调入仓库代码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HWHNameCol].HeaderText = "调入仓库";

            this.grdMain.Columns[Kf_MoveStockRequestBill.HSCWHNumberCol].HeaderText = "调出仓库代码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSCWHNameCol].HeaderText = "调出仓库";

            this.grdMain.Columns[Kf_MoveStockRequestBill.HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HPOOrderBillNoCol].HeaderText = "采购订单号";

            this.grdMain.Columns[Kf_MoveStockRequestBill.HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSeOrderBillNoCol].HeaderText = "销售订单号";


            this.grdMain.Columns[Kf_MoveStockRequestBill.HICMOInterIDCol].HeaderText = "生产订单主内码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HICMOEntryIDCol].HeaderText = "生产订单子内码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HICMOBillNoCol].HeaderText = "生产订单号";

            this.grdMain.Columns[Kf_MoveStockRequestBill.HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HRemarkCol].HeaderText = "备注";



            this.grdMain.Columns[Kf_MoveStockRequestBill.HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HRelationMoneyCol].HeaderText = "关联金额";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HCloseManCol].HeaderText = "行关闭人";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HEntryCloseDateCol].HeaderText = "关闭时间";
            this.grdMain.Columns[Kf_MoveStockRequestBill.HCloseTypeCol].HeaderText = "手工关闭";

            // Hidden columns still hold values that Sub_ShowBill writes and Sub_SaveBill reads.
            // The user hides or shows other columns through the 隐藏列设置 menu entry.
            this.grdMain.Columns[Kf_MoveStockRequestBill.HTagCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HEntryIDCol].Visible = false;




            this.grdMain.Columns[Kf_MoveStockRequestBill.HSourceInterIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSourceEntryIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSourceBillTypeCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HRelationQtyCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HRelationMoneyCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HCloseManCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HEntryCloseDateCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HCloseTypeCol].Visible = false;


            this.grdMain.Columns[Kf_MoveStockRequestBill.HMaterIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HPropertyIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSecUnitIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HUnitIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HWHIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSCWHIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HPOOrderInterIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HPOOrderEntryIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSeOrderInterIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HSeOrderEntryIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HICMOInterIDCol].Visible = false;
            this.grdMain.Columns[Kf_MoveStockRequestBill.HICMOEntryIDCol].Visible = false;


            //表格左右合并

            string sGrdLeft, sGrdRight;
            // The lists are comma-separated column indices. sGrdLeft becomes
            // "3,7,10,12,14,16,17,18,19,20,21,23,26,28": the number column of each lookup, plus
            // the rate, quantity, price, money, warehouse and remark columns.
            sGrdLeft = "" + HMaterNumberCol.ToString() + ","
                + HPropertyNumberCol.ToString() + ","
                + HSecUnitNumberCol.ToString() + ","
                + HSecUnitRateCol.ToString() + ","
                + HUnitNumberCol.ToString() + ","
                + HQtyMustCol.ToString() + ","
                + HQtyCol.ToString() + ","
                + HPriceCol.ToString() + ","
                + HMoneyCol.ToString() + ","
                + HOutPriceCol.ToString() + ","
                + HOutMoneyCol.ToString() + ","
                + HWHNumberCol.ToString() + ","
                + HSCWHNumberCol.ToString() + ","
                + HRemarkCol.ToString();

            // sGrdRight becomes "17,16,21,19", which holds the two quantities and the two amounts
            // but not the prices.
            sGrdRight = "" + HQtyCol.ToString() + ","
                + HQtyMustCol.ToString() + ","
                + HOutMoneyCol.ToString() + ","
                + HMoneyCol.ToString();


            // Both lists reach the sum helper through oSumGrid, together with the grids set in
            // Kf_MoveStockRequestBill_Load.
            DBUtility.Xt_BaseBillFun.initGridLast(sGrdLeft, sGrdRight, oSumGrid);



        }

        /// <summary>
        /// Recomputes a filled row after column sCol was edited. ClsPub_BLL.Sub_RowCount is called
        /// twice, each time with HQtyCol and one price and amount pair: first HPriceCol with
        /// HMoneyCol, then HOutPriceCol with HOutMoneyCol. Blank rows are skipped.
        /// </summary>
        public void Sub_RowCount(int sRow, int sCol)
        {
            if (IsNullRow(sRow)) return;


            BLL.ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);
            BLL.ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HOutPriceCol, HOutMoneyCol);

        }

        /// <summary>
        /// Runs Sub_RowCount on every filled row as if its quantity had just been edited, so both
        /// amount pairs are recomputed.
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

        /// <summary>
        /// Returns false for the material number and unit name columns. For any other column it
        /// clears oSumGrid.EditStatus and returns true.
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int Row = oCell.Row;
            int Col = oCell.Col;

            if (Col == HMaterNumberCol)
            {

                return false;
            }



            if (Col == HUnitNameCol)
            {

                return false;
            }


            oSumGrid.EditStatus = false;

            return true;
        }

        private bool CheckGridRow(int Row)
        {

            Cell oCell = new Cell();
            int ColIndex = 0;

            return true;


        }


        #endregion

        /// <summary>
        /// Handles keys typed in a grid cell editor, but only F7 does anything: it opens a picker
        /// for the current lookup column. Outside Add and Edit it returns at once; otherwise it
        /// sets oSumGrid.EditStatus to true for any key, F7 or not.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol
            , DataGridViewTextBoxEditingControl oEdit)
        {
            ClsIF_Material_View omater = new ClsIF_Material_View();
            ClsIF_Property_View oProp = new ClsIF_Property_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsIF_Warehouse_View oWH = new ClsIF_Warehouse_View();

            if (!grdStatus) return;
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        // A picked material fills its id, number, name, model and base unit, and
                        // then the row's in and out warehouses default from the header Tags. The
                        // editor text is set to the picked number because the editor's text is
                        // what the cell receives when editing ends.
                        case HMaterNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByMater(grdMain
                                , sRow, HMaterIDCol
                                , HMaterNumberCol
                                , HMaterNameCol
                                , HMaterModelCol
                                , HUnitIDCol
                                , HUnitNumberCol
                                , HUnitNameCol);
                            ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                            ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHSCWHID.Tag), grdMain, HMaterIDCol, sRow, HSCWHIDCol, HSCWHNameCol, HSCWHNumberCol);

                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HPropertyNumberCol:
                            // Properties use the list view directly, and a cancelled pick resets
                            // the id to 0 and blanks the number and name. EditingControl is the
                            // same editor that was passed in as oEdit.
                            oProp.WherePart = "";

                            if (oProp.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = (oProp.oModel.HItemID).ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oProp.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oProp.oModel.HName;
                                EditingControl.Text = oProp.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";

                            }
                            break;

                        // The secondary and base unit columns use the same unit picker, each
                        // writing its own id, number and name cells.
                        case HSecUnitNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(grdMain
                                , sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;

                        case HUnitNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(grdMain
                                , sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;

                        // Row warehouses picked here can differ from the header warehouses.
                        case HWHNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByWarehouse(grdMain
                                , sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;

                        case HSCWHNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByWarehouse(grdMain
                                , sRow, HSCWHIDCol, HSCWHNumberCol, HSCWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSCWHNumberCol].Value);
                            break;
                    }
                    break;
            }



        }

        /// <summary>
        /// A row is blank when Xt_BaseBillFun finds nothing in its material id column.
        /// Sub_AllowSave, Sub_RowCount and ReCountAllRow all use this test.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }



        #region 表格事件

        /// <summary>
        /// Cancels the edit when AllowEdit returns true for grdStatus, the sum helper and the
        /// current column. The column comes from CurrentCell, not from the event arguments.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol;
            iCol = grdMain.CurrentCell.ColumnIndex;
             
            if (Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, iCol))
                e.Cancel = true;

        }

        /// <summary>
        /// Keeps grdSum aligned with the scrolled grid and redisplays the current row through the
        /// helper.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        /// <summary>
        /// After an edit, the total row is refreshed and the row's amounts are recomputed from the
        /// edited column.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            Sub_RowCount(e.RowIndex, e.ColumnIndex);

            // DataGridView reuses its editing control for later cells, and
            // grdMain_EditingControlShowing attaches KeyDown each time one is shown. Removing the
            // handler here keeps Sub_GridKey from running several times per key press.
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -=
                    new KeyEventHandler(EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Only refreshes the total row while editing is allowed.
            if (grdStatus == false) return;
           

            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
            {
            }

            
        }

        /// <summary>
        /// grdSum's column widths follow grdMain through SetSumGrid. RowHeadersWidthChanged and
        /// Scroll do the same.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }


        /// <summary>
        /// The text editor of the cell being edited, or null once editing ends.
        /// EditingControl_KeyDown and ProcessCmdKey read its text.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl;
      
        /// <summary>
        /// Only text editors are hooked, so other editor types get no F7 handler.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown +=
                        new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        /// <summary>
        /// Forwards the key code with the current row and column, so F7 opens the picker for
        /// whichever lookup column is being edited.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {

            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }


        #endregion

        /// <summary>
        /// Print preview: Gy_OpenTmp lets the user choose a template for this bill type. If that
        /// dialog does not end with OK nothing happens; otherwise the template is loaded and
        /// previewed.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oSet = new Gy_OpenTmp();
            oSet.sBillName = ModName;
            oSet.sBillModel = ModCaption;
            oSet.ShowDialog();
            if (oSet.OKTag != ClsPub.Enum_OKTag.OK) return;
            Sub_SetReport(oSet.sOpenTmp);
            Report.PrintPreview(true);

        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // Because each call creates a new report object, handlers from an earlier preview or
            // print stay on the old object and are not attached twice.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            // FetchRecord pulls the detail rows from grdMain, and BeforePostRecord writes header
            // values into the template's fields.
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// Fills template fields by name, so a template needs fields named 单据号, 日期, 部门, 业务员 and
        /// 表头备注: bill number, date, department, salesman and header remark.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            // DateTime.ToString() gives the current culture's full date and time, not the short
            // date shown by dtpHDate.
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();

            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;


        }

        private void ReportFetchRecordByDataTable()
        {
            // The fill is given grdPrint, a hidden grid, and HMaterIDCol as the material id
            // column.
            BLL.Utility.FillRecordToReport(Report, grdMain, this.grdPrint, HMaterIDCol);
        }

        /// <summary>
        /// Opens the template chooser only; no report is loaded or printed.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oSet = new Gy_OpenTmp();

            oSet.sBillName = ModName;
            oSet.sBillModel = ModCaption;
            oSet.ShowDialog();
        }

        /// <summary>
        /// Same as yl_Click, but prints through Report.Print(true) instead of previewing.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oSet = new Gy_OpenTmp();

            oSet.sBillName = ModName;
            oSet.sBillModel = ModCaption;
            oSet.ShowDialog();
            if (oSet.OKTag != ClsPub.Enum_OKTag.OK) return;
            Sub_SetReport(oSet.sOpenTmp);
            Report.Print(true);
        }

        /// <summary>
        /// Each header lookup box has three handlers: a button that opens a picker for the box, a
        /// TextChanged handler that calls Sub_ClearText on it, and an Enter KeyDown handler that
        /// opens a drop-down selector placed at the box.
        /// </summary>
        private void cmdHSupID_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// The acceptor, keeper, manager and salesman boxes all use the employee picker.
        /// </summary>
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
            // After a header in-warehouse is picked, SetGridWarehouse_IF is given its id with the
            // grid's material and in-warehouse columns, using the overload with no row index. The
            // overload with a row is used when a single material is picked.
            BLL.ClsBaseSelect_InterFace.SetTextByWarehouse(txtHWHID);
            BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);

        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHWHID);
        }


        private void cmdHSCWHID_Click(object sender, EventArgs e)
        {
            // Same for the out-warehouse and the HSCWH columns.
            BLL.ClsBaseSelect_InterFace.SetTextByWarehouse(txtHSCWHID);
            BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHSCWHID.Tag), grdMain, HMaterIDCol, HSCWHIDCol, HSCWHNameCol, HSCWHNumberCol);

        }

        private void txtHSCWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHSCWHID);
        }
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
        }


        /// <summary>
        /// Shows the stock text for the material in row sRow in lblHStockQty. It blanks the label
        /// when the row has no material or GetStockQty fails.
        /// </summary>
        private void ShowStockQty(int sRow)
        {
            ClsIF_Material_View oM = new ClsIF_Material_View();
            if (ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0)
            {
                string sStock = "";
                if (oM.GetStockQty(ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value), ref sStock))
                    (lblHStockQty as Control).Text = (sStock);
                else
                    (lblHStockQty as Control).Text = "";

            }
            else
            {
                (lblHStockQty as Control).Text = "";

            }
        }







        /// <summary>
        /// Opens history reports for the current row's material: F1 shows the last 50 purchase
        /// stock-in rows, F2 the last 50 sales stock-out rows, F3 runs a stored procedure given the
        /// id as sDlgWhere, and F12 shows the inventory rows. Rows without a material return at
        /// once.
        /// </summary>
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string sSQL = "";
            string sDlgWhere = "";
            if (grdMain.CurrentRow != null)
            {
                if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0) return;
            }
            if (e.KeyCode == Keys.F1)
            {
                // For material id 123 the text is "select top 50 * from  h_v_IF_POStockInBillList
                // where hmaterid=123 order by hmainid desc", newest first by hmainid.
                sSQL = "select top 50 * from  h_v_IF_POStockInBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString()
                    + " order by hmainid desc";
                sDlgWhere = "";
                Gy_ReportQuery oRpt = new Gy_ReportQuery();
                oRpt.sSQL = sSQL;
                oRpt.sDlgWhere = sDlgWhere;
                oRpt.ModCaption = "采购入库记录";
                oRpt.ShowDialog();
            }
            if (e.KeyCode == Keys.F2)
            {
                sSQL = "select top 50 * from  h_v_IF_SellOutBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString()
                    + " order by hmainid desc";
                sDlgWhere = "";
                Gy_ReportQuery oRpt = new Gy_ReportQuery();
                oRpt.sSQL = sSQL;
                oRpt.sDlgWhere = sDlgWhere;
                oRpt.ModCaption = "销售出库记录";
                oRpt.ShowDialog();
            }
            if (e.KeyCode == Keys.F3)
            {
                // Here the query is just the procedure call, and the material id travels
                // separately in sDlgWhere.
                sSQL = "exec h_p_IF_ICStockBillList ";
                sDlgWhere = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                Gy_ReportQuery oRpt = new Gy_ReportQuery();
                oRpt.sSQL = sSQL;
                oRpt.sDlgWhere = sDlgWhere;
                oRpt.ModCaption = "出入库记录";
                oRpt.ShowDialog();
            }

            if (e.KeyCode == Keys.F12)
            {
                sSQL = "select * from  h_v_IF_ICInventoryList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                sDlgWhere = "";
                Gy_ReportQuery oRpt = new Gy_ReportQuery();
                oRpt.sSQL = sSQL;
                oRpt.sDlgWhere = sDlgWhere;
                oRpt.ModCaption = "及时库存";
                oRpt.ShowDialog();
            }

        }

        /// <summary>
        /// On Enter, SetXY computes a point from the form, P1, gbUp and the box, and the supplier
        /// drop-down opens there. ProcessCmdKey only swallows Enter while a grid cell is being
        /// edited, so Enter reaches these handlers.
        /// </summary>
        private void txtHSupID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0, iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSupID, ref iX, ref iY);

                BLL.ClsBaseDownSelect_InterFace.SetTextBySupplier(txtHSupID, iX, iY);
            }
        }

        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0, iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHDeptID, ref iX, ref iY);

                BLL.ClsBaseDownSelect_InterFace.SetTextByDept(txtHDeptID, iX, iY);
            }
        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0, iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSecManagerID, ref iX, ref iY);

                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHSecManagerID, iX, iY);
            }
        }

        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0, iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHKeeperID, ref iX, ref iY);

                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHKeeperID, iX, iY);
            }
        }

        private void txtHMangerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0, iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHMangerID, ref iX, ref iY);

                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHMangerID, iX, iY);
            }
        }

        private void txtHEmpID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0, iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHEmpID, ref iX, ref iY);

                BLL.ClsBaseDownSelect_InterFace.SetTextByEmployee(txtHEmpID, iX, iY);
            }
        }

        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0, iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHWHID, ref iX, ref iY);

                BLL.ClsBaseDownSelect_InterFace.SetTextByWarehouse(txtHWHID, iX, iY);
            }
        }

        private void txtHSCWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0, iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSCWHID, ref iX, ref iY);

                BLL.ClsBaseDownSelect_InterFace.SetTextByWarehouse(txtHSCWHID, iX, iY);
            }
        }



        /// <summary>
        /// Intercepts Enter only while a grid cell is in edit mode, to run a drop-down lookup on
        /// what was typed in the lookup columns. Every other key, and Enter elsewhere, goes to the
        /// base processing.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg,
                                              Keys keyData
                                              )
        {
            ClsIF_Material_View omater = new ClsIF_Material_View();
            ClsIF_Property_View oProp = new ClsIF_Property_View();
            ClsIF_Unit_View oUnit = new ClsIF_Unit_View();
            ClsIF_Warehouse_View oWH = new ClsIF_Warehouse_View();

            if (keyData == Keys.Enter)
            {
                if (grdMain.IsCurrentCellInEditMode)
                {
                    // Worked example: the current cell is at row 2, column 3, all displayed, with
                    // rows 23 high and columns 100 wide. Then Y = 40 + 23 + 23 = 86 and X = 40 +
                    // 100 + 100 + 100 = 340. Row 0 and column 0 are never added because the loops
                    // stop at k > 0, and hidden columns are not Displayed, so they add nothing.
                    int X = 40, Y = 40;
                    //该循环取出当前鼠标所在列之前的所有列宽,以及行高，累加求和
                    for (int k = grdMain.CurrentCell.RowIndex; k > 0; k--)
                    {
                        if (grdMain.Rows[k].Displayed)
                            Y += grdMain.Rows[k].Height;
                    }
                    for (int k = grdMain.CurrentCell.ColumnIndex; k > 0; k--)
                    {
                        if (grdMain.Columns[k].Displayed)
                            X += grdMain.Columns[k].Width;
                    }
                    //加上表格的位置偏移，GroupBox、窗口、屏幕的偏移，得到当前单元格相对于屏幕的坐标位置
                    X = this.Location.X + grdMain.Location.X + X;
                    // Continuing the example with the form at (0, 0) and grdMain at (41, 278): X =
                    // 381 and Y = 0 + 278 + 86 + 35 = 399.
                    Y = this.Location.Y + grdMain.Location.Y + Y + 35;

                    // The typed text is copied into the cell first, so strText is what the user
                    // entered rather than the value from before editing.
                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value = EditingControl.Text;
                    string strText = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value);

                    switch (grdMain.CurrentCell.ColumnIndex)
                    {
                        // The material selector sets the id from the typed text. When an id
                        // results, the material's number, name, model and base unit are reloaded,
                        // the row warehouses default from the header, and the editor text is
                        // replaced by the material number.
                        case HMaterNumberCol:
                            BLL.ClsBaseDownSelect_InterFace.SetGridByMater(grdMain
                                , strText, grdMain.CurrentRow.Index, HMaterIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
                            {
                                if (omater.GetInfoByID(ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = omater.omodel.HNumber;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = omater.omodel.HName;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = omater.omodel.HModel;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = omater.omodel.HUnitID.ToString();
                                    if (oUnit.GetInfoByID(omater.omodel.HUnitID))
                                    {
                                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oUnit.omodel.HItemID;
                                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;

                                    }

                                    BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, grdMain.CurrentRow.Index, HWHIDCol, HWHNameCol, HWHNumberCol);
                                    BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHSCWHID.Tag), grdMain, HMaterIDCol, grdMain.CurrentRow.Index, HSCWHIDCol, HSCWHNameCol, HSCWHNumberCol);

                                    EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();

                                }
                            }

                            break;

                        // The other lookup columns follow the same pattern: select by text, and
                        // when a nonzero id results, reload the number and name and put the number
                        // back into the editor.
                        case HPropertyNumberCol:
                            BLL.ClsBaseDownSelect_InterFace.SetGridByProperty(grdMain
                                , strText, grdMain.CurrentRow.Index, HPropertyIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HPropertyIDCol].Value) != 0)
                            {
                                if (oProp.GetInfoByID(Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HPropertyIDCol].Value)))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HPropertyNumberCol].Value = oProp.omodel.HNumber;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HPropertyNameCol].Value = oProp.omodel.HName;

                                    EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                }
                            }

                            break;
                        case HSecUnitNumberCol:
                            BLL.ClsBaseDownSelect_InterFace.SetGridByUnit(grdMain
                                , strText, grdMain.CurrentRow.Index, HSecUnitIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HSecUnitIDCol].Value) != 0)
                            {
                                if (oUnit.GetInfoByID(Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HSecUnitIDCol].Value)))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HSecUnitNumberCol].Value = oUnit.omodel.HNumber;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HSecUnitNameCol].Value = oUnit.omodel.HName;

                                    EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                }
                            }

                            break;

                        case HUnitNumberCol:
                            BLL.ClsBaseDownSelect_InterFace.SetGridByUnit(grdMain
                                , strText, grdMain.CurrentRow.Index, HUnitIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value) != 0)
                            {
                                if (oUnit.GetInfoByID(Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value)))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = oUnit.omodel.HNumber;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = oUnit.omodel.HName;
                                    EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                }
                            }
                            break;

                        case HWHNumberCol:
                            BLL.ClsBaseDownSelect_InterFace.SetGridByWareHouse(grdMain
                                , strText, grdMain.CurrentRow.Index, HWHIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HWHIDCol].Value) != 0)
                            {
                                if (oWH.GetInfoByID(Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HWHIDCol].Value)))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HWHNumberCol].Value = oWH.omodel.HNumber;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HWHNameCol].Value = oWH.omodel.HName;
                                    EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                }
                            }
                            break;
                        case HSCWHNumberCol:
                            BLL.ClsBaseDownSelect_InterFace.SetGridByWareHouse(grdMain
                                , strText, grdMain.CurrentRow.Index, HSCWHIDCol, X, Y);
                            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HSCWHIDCol].Value) != 0)
                            {
                                if (oWH.GetInfoByID(Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HSCWHIDCol].Value)))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HSCWHNumberCol].Value = oWH.omodel.HNumber;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HSCWHNameCol].Value = oWH.omodel.HName;
                                    EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                                }
                            }
                            break;
                    }

                    // Returning true marks Enter as handled for every column, lookup or not, so
                    // the grid never receives it and the cell stays in edit mode showing the
                    // looked-up value.
                    return true;

                }
            }
            // Any other key, or Enter with no cell in edit mode, is processed normally.
            return base.ProcessCmdKey(ref msg, keyData);

        }
    }
}
