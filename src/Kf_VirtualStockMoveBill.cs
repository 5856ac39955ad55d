/*
 * Edits one virtual-warehouse transfer bill. The header holds the in and out virtual warehouses,
 * supplier, customer, department, keeper and acceptor, and each of them keeps its ID in the box's
 * Tag. The material grid (grdMain) and the barcode grid (grdSub) each have a totals grid, driven
 * by oSumGrid and oSumGrid_Sub. On start-up timer1_Tick either shows the bill whose ID is in
 * BillOld, through Sub_ShowBill, or starts a new bill through Sub_AddBill. Toolbar actions move
 * BillStatus between browse, add and edit, and Sub_OperStatus applies each state to the buttons.
 * Saving builds BillNew from control values, Tags and grid cells, stores it with AddBill or
 * ModifyBill, and then reloads it into BillOld.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SQLHelper;
using gregn6Lib;
using Pub_Class;

namespace WarM
{
    public partial class Kf_VirtualStockMoveBill : Form
    {
        #region 变量定义

        /// <summary>
        /// Column positions in grdMain. The show, save, key, print and source-fill code all index
        /// cells through these names, so changing a value moves data between columns everywhere at
        /// once. Sub_ShowBill and Sub_WriteInForm put "*" in HTagCol on each row they fill.
        /// </summary>
        public const short HTagCol = 0; //标识列
        public const short HSnoCol = 1;
        public const short HMaterIDCol = 2;
        public const short HMaterNumberCol = 3;
        public const short HMaterNameCol = 4;
        public const short HMaterModelCol = 5;
        public const short HUnitNumberCol = 6;
        public const short HUnitNameCol = 7;
        public const short HQtyMustCol = 8;
        public const short HQtyCol = 9;
        public const short HWHIDCol = 10;
        public const short HWHNumberCol = 11;
        public const short HWHNameCol = 12;
        public const short HSCWHIDCol = 13;
        public const short HSCWHNumberCol = 14;
        public const short HSCWHNameCol = 15;
        public const short HSPIDCol = 16;
        public const short HSPNumberCol = 17;
        public const short HSPNameCol = 18;
        public const short HSCSPIDCol = 19;
        public const short HSCSPNumberCol = 20;
        public const short HSCSPNameCol = 21;
        public const short HSPGroupIDCol = 22;
        public const short HSPGroupNumberCol = 23;
        public const short HSPGroupNameCol = 24;
        public const short HSCSPGroupIDCol = 25;
        public const short HSCSPGroupNumberCol = 26;
        public const short HSCSPGroupNameCol = 27;
        public const short HBatchNoCol = 28;
        public const short HRemarkCol = 29;
        public const short HSourceEntryIDCol = 30;
        public const short HSourceBillNoCol = 31;
        public const short HSourceInterIDCol = 32;
        public const short HSourceBillTypeCol = 33;
        public const short HRelationQtyCol = 34;
        public const short HRelationMoneyCol = 35;
        public const short HCloseManCol = 36;
        public const short HEntryCloseDateCol = 37;
        public const short HCloseTypeCol = 38;
        public const short HEntryIDCol = 39;
        public const short HUnitIDCol = 40;
        public const short HDateCol = 41;
        public const short HBackDate = 42;
        public const short HBackRemark = 43;
        public const short HCheckDate = 44;
        public const short HMakeDate = 45;


        /// <summary>
        /// Column positions in grdSub, the barcode grid that initGrid_Sub builds with 15 columns
        /// (indexes 0 to 14).
        /// </summary>
        public const short SecHTagCol = 0; //标识列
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

        /// <summary>
        /// ModName and ModCaption are passed to the print-template dialog as sBillName and
        /// sBillModel. ModCaption also becomes the window title and the caption label text in the
        /// Load handler.
        /// </summary>
        public const string ModName = "1237";
        public const string ModCaption = "虚仓调拨单";
        /// <summary>
        /// These right names go to ClsPub.Security_Log before state changes. The Check name guards
        /// both audit and un-audit, the Close name guards close and reopen, and the Delete name
        /// guards void and un-void.
        /// </summary>
        public const string ModRightName = "Kf_VirtualStockMoveBill";
        public const string ModRightNameEdit = "Kf_VirtualStockMoveBill_Edit";
        public const string ModRightNameCheck = "Kf_VirtualStockMoveBill_Check";
        public const string ModRightNameClose = "Kf_VirtualStockMoveBill_Close";
        public const string ModRightNameDelete = "Kf_VirtualStockMoveBill_Delete";
        public const string ModRightNameMoney = "Kf_VirtualStockMoveBill_Money";
        public const string ModRightNameQty = "Kf_VirtualStockMoveBill_Qty";

        /// <summary>
        /// BillNew is replaced on every save and collects the header and rows read from the form.
        /// Its BillType also feeds ClsPub.CreateBillCode whenever a new bill number is generated.
        /// </summary>
        public DAL.ClsKf_VirtualStockMoveBill BillNew = new DAL.ClsKf_VirtualStockMoveBill();
        /// <summary>
        /// BillOld is the bill on screen. Its omodel.HInterID is the key that Sub_ShowBill, every
        /// state-change method and an edit-mode save all use.
        /// </summary>
        public DAL.ClsKf_VirtualStockMoveBill BillOld = new DAL.ClsKf_VirtualStockMoveBill();

        /// <summary>
        /// Set true after each successful save, delete, audit, un-audit, close, reopen, void or
        /// un-void. A failed delete also sets it. Within this class it is only ever written.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Read by Sub_OperStatus to choose the button layout. When timer1 first ticks, its value
        /// decides between showing BillOld's bill (browse) and starting a new one (any other
        /// value).
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public Int64 KeyID; //接收其它模块传过来的ID，用来在创建本模块时定位

        /// <summary>
        /// True only in add and edit states, where Sub_OperStatus sets it. Sub_GridKey and
        /// grdMain_CellLeave return at once while it is false, and it is also passed to AllowEdit.
        /// </summary>
        public bool grdStatus = false;

        /// <summary>
        /// Rebuilt by Sub_SetReport for each preview or print, with this form's header and detail
        /// handlers attached.
        /// </summary>
        private GridppReport Report;

        /// <summary>
        /// Once Load runs, these pair grdMain with grdSum and grdSub with grdSumSub. Row adding,
        /// row deleting, totals and grid setup all go through these two objects.
        /// </summary>
        Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        Pub_Class.ClsGridViewSum oSumGrid_Sub = new Pub_Class.ClsGridViewSum();
        #endregion

        public Kf_VirtualStockMoveBill()
        {
            // The constructor only creates the controls. Grid columns and bill data are set up
            // later, by Load and by the first timer1 tick.
            InitializeComponent();
        }

        #region 单据操作

        /// <summary>
        /// Resets the form to a blank bill. The header group box is cleared, the maker label shows
        /// the logged-in user, every other audit label is emptied, and both grids are rebuilt.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);

            // The make date stays blank here. It is only filled when a saved bill is loaded back
            // through Sub_ShowBill.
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

            // Rebuilding both grids discards any typed rows. initGrid also reads redblue.Checked
            // at this moment to pick red or normal styling.
            initGrid();
            initGrid_Sub();
        }

        //显示单据
        public void Sub_ShowBill()
        {
            //虚仓、供应商、虚仓类别与选择框取自同一 h_v_Gy_ 视图
            DAL.ClsXt_BaseView<Model.ClsGy_Warehouse_Model> oWh = new DAL.ClsXt_BaseView<Model.ClsGy_Warehouse_Model>("h_v_Gy_VirtualWarehouse");
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Customer_View oCus = new DAL.ClsGy_Customer_View();
            DAL.ClsXt_BaseView<Model.ClsIF_Supplier_Model> oSup = new DAL.ClsXt_BaseView<Model.ClsIF_Supplier_Model>("h_v_Gy_Supplier");
            DAL.ClsXt_BaseView<Model.ClsGy_Group_Model> oClass = new DAL.ClsXt_BaseView<Model.ClsGy_Group_Model>("h_v_Gy_VirtualStockClass");
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_StockPlace_View oSP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGroup = new DAL.ClsGy_StockPlaceGroup_View();
            // BillOld reloads itself from the database using its own HInterID. If the load fails,
            // the text in ClsPub.sExeReturnInfo is shown and the screen keeps whatever it
            // displayed before.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing happens only after the load has succeeded, so a failed load never wipes the
            // form. The grids are rebuilt empty before any row is written.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            // Each header ID is resolved through its view. On a hit the name goes to Text and the
            // ID goes to Tag, which is what save reads back. On a miss only Text is blanked, and
            // Tag keeps whatever Sub_ClearBill left there.
            if (oSup.GetInfoByID(BillOld.omodel.HSupID) == true)
            {
                txtHSupID.Text = oSup.omodel.HName;
                txtHSupID.Tag = oSup.omodel.HItemID.ToString();
            }
            else
            {
                txtHSupID.Text = "";
            }
            // One warehouse view serves both the in warehouse and the out warehouse. Each
            // GetInfoByID call replaces oWh.omodel, so the name and ID are copied right after each
            // call.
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
            // The acceptor box and the keeper box are both resolved through the same employee
            // view.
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
            if (oClass.GetInfoByID(BillOld.omodel.HVirtualStockClassID) == true)
            {
                txtHVirtualStockClassID.Text = oClass.omodel.HName;
                txtHVirtualStockClassID.Tag = oClass.omodel.HItemID.ToString();
            }
            else
            {
                txtHVirtualStockClassID.Text = "";
            }
            if (oCus.GetInfoByID(BillOld.omodel.HCusID) == true)
            {
                txtHCusID.Text = oCus.omodel.HName;
                txtHCusID.Tag = oCus.omodel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
            }
            // These labels must be filled before Sub_OperStatus runs at the end of this method. It
            // reads txtHChecker, txtHCloseMan and txtHDeleteMan to decide the audit, close and
            // void state.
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
            foreach (Model.ClsKf_VirtualStockMoveBillSub oSub in BillOld.DetailColl)
            {
                // A row is appended only when i reaches the last existing row, so one spare row
                // always trails the data. Example: with 3 rows, entries 0 and 1 reuse rows 0 and
                // 1; at i = 2 a fourth row is added and then row 2 is filled.
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // The stored entry ID goes into a hidden column. Sub_SaveBill does not read it
                // back; it numbers entries by their grid position instead.
                grdMain.Rows[i].Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // Number, name and model come from the material view by ID. If the ID no longer
                // resolves, these three cells are blanked while the ID column keeps the stored
                // value.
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
                grdMain.Rows[i].Cells[HWHIDCol].Value = oSub.HWHID.ToString();
                // oWh is reused here for the row's in warehouse and then its out warehouse, just
                // as it was for the header.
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
                // Locations and location groups are written and resolved the same way, each with
                // its own view. initGrid hides all of these columns.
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
                grdMain.Rows[i].Cells[HSCSPGroupIDCol].Value = oSub.HSCSPGroupID.ToString();
                if (oSPGroup.GetInfoByID(oSub.HSCSPGroupID) == true)
                {
                    grdMain.Rows[i].Cells[HSCSPGroupNumberCol].Value = oSPGroup.omodel.HNumber;
                    grdMain.Rows[i].Cells[HSCSPGroupNameCol].Value = oSPGroup.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HSCSPGroupNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HSCSPGroupNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HBatchNoCol].Value = oSub.HBatchNo;
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                // All values are written to the grid as strings. Sub_SaveBill parses them back
                // with ClsPub.isLong, isDoule, isDate and isBool.
                grdMain.Rows[i].Cells[HDateCol].Value = oSub.HDate.ToString();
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
            // Totals are recomputed only after every row exists. Then the toolbar is set from the
            // audit labels filled above.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        //显示条码明细
        public void Sub_ShowBill_Sub()
        {
            // Loads the scheme rows of the shown bill with ShowBill_Scheme and lists them in
            // grdSub. The header and grdMain are left untouched.
            DAL.ClsXt_BaseView<Model.ClsGy_Warehouse_Model> oWh = new DAL.ClsXt_BaseView<Model.ClsGy_Warehouse_Model>("h_v_Gy_VirtualWarehouse");
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            // If the load fails, grdSub keeps its previous contents.
            if (BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // grdSub is rebuilt empty, then rows are filled using the same one-spare-row rule as
            // Sub_ShowBill.
            initGrid_Sub();
            int i = 0;
            foreach (Model.ClsKf_VirtualStockMoveBillScheme oSubModel in BillOld.DetailSubColl)
            {
                if (i >= grdSub.RowCount - 1)
                    grdSub.Rows.Add();
                grdSub.Rows[i].Cells[SecHTagCol].Value = "*";
                grdSub.Rows[i].Cells[SecHSourceBillNoCol].Value = oSubModel.HSourceBillNo;
                grdSub.Rows[i].Cells[SecHSourceInterIDCol].Value = oSubModel.HSourceInterID.ToString();
                grdSub.Rows[i].Cells[SecHSourceEntryIDCol].Value = oSubModel.HSourceEntryID.ToString();
                grdSub.Rows[i].Cells[SecHSourceBillTypeCol].Value = oSubModel.HSourceBillType;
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
                grdSub.Rows[i].Cells[SecHWhIDCol].Value = oSubModel.HWhID.ToString();
                if (oWh.GetInfoByID(oSubModel.HWhID) == true)
                {
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = oWh.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = oWh.omodel.HName;
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = "";
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = "";
                }
                // Barcode and quantity are copied as stored. Only the material and warehouse IDs
                // are resolved to numbers and names.
                grdSub.Rows[i].Cells[SecHBarCodeCol].Value = oSubModel.HBarCode;
                grdSub.Rows[i].Cells[SecHQtyCol].Value = oSubModel.HQty.ToString();
                i++;
            }
            // Recomputes the totals row, which sums the SecHQtyCol column configured in
            // initGrid_Sub.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
        }

        /// <summary>
        /// Puts the shown bill into edit mode. The bill is re-read first, so each check uses the
        /// stored state rather than the labels on screen.
        /// </summary>
        private void Sub_EditBill()
        {
            string sError = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sError))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // A bill with a non-empty HChecker has been audited and cannot be edited. An
            // HBillStatus above 1 blocks editing as well.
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

            // Fun_AllowEditBill applies the shared rule last. Its reason is shown with the refusal
            // suffix appended.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许修改", "提示");
                return;
            }

            // The status is set before Sub_OperStatus runs, so the toolbar, header and grid all
            // switch to editing.
            BillStatus = ClsPub.Enum_BillStatus.lrzt_修改;
            Sub_OperStatus();

            // The current user is shown as updater. The number box is disabled so an edited bill
            // keeps its number.
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// 删除当前单据-审核前
        /// </summary>
        private void Sub_DeleteBill()
        {
            // Runs the same checks as editing, then asks for confirmation before deleting.
            String sError = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sError))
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

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许删除", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question) == DialogResult.OK)
            {
                //执行删除操作
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    // BillChange is set whether the delete succeeds or fails.
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:"+ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");

                    // Sub_Next and Sub_Prev search from txtHBillNo.Text, which still holds the
                    // deleted bill's number. The checks below treat HInterID 0 as nothing found:
                    // they try the next bill, then the previous one, and otherwise show a blank
                    // form.
                    BillOld = new DAL.ClsKf_VirtualStockMoveBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                        Sub_Prev();
                    if (BillOld.omodel.HInterID == 0)
                        Sub_ClearBill();
                    // Browse state is applied no matter which branch found a bill.
                    BillStatus = ClsPub.Enum_BillStatus.lrzt_浏览;
                    Sub_OperStatus();
                }

            }
        }

        /// <summary>
        /// Stores column layouts: grdMain under the form name and grdSub under the form name plus
        /// "1". These are the same keys initGrid and initGrid_Sub load with.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
            DBUtility.Xt_BaseBillFun.SaveGrid(grdSub, this.Name + "1");
        }

        /// <summary>
        /// Adding and deleting rows go through oSumGrid, which holds grdMain and its totals grid.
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
        /// Restores default layouts for both grids, using the same two keys as bclk_Click.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdSub, this.Name + "1");
        }

        /// <summary>
        /// 放弃当前编辑
        /// </summary>
        private void Sub_AbandonBill()
        {
            // Only the add and edit states prompt; browse does nothing. Confirming starts a fresh
            // normal bill; it does not reload the one that was being edited.
            if (BillStatus == ClsPub.Enum_BillStatus.lrzt_新增 || BillStatus == ClsPub.Enum_BillStatus.lrzt_修改)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // redblue is cleared first, so the grid that Sub_AddBill rebuilds gets normal
                    // styling.
                    redblue.Checked = false;
                    Sub_AddBill();
                }
            }
        }

        #endregion

        /// <summary>
        /// Runs on every paint of the form and draws a 1-pixel gray line along the bottom edge of
        /// each audit value label, using panel2's own Graphics.
        /// </summary>
        private void Kf_VirtualStockMoveBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;
            // Example: txtHMaker sits at Left 71, Top 13 with size 98 by 15, so its line runs from
            // (71, 28) to (169, 28).
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height),
                new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height),
                new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));

            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height),
                new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height),
                new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height),
                new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height),
                new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height),
                new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height),
                new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));

            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height),
                new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height),
                new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }


        //非单据打开窗体时的处理

        private void Kf_VirtualStockMoveBill_Load(object sender, EventArgs e)
        {
            // NoCol 1 is the sequence-number column in both grids (HSnoCol and SecHSnoCol). These
            // pairings must be in place before any SetSumGrid call uses the two objects.
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;

            oSumGrid_Sub.NoCol = 1;
            oSumGrid_Sub.ogrdMain = grdSub;
            oSumGrid_Sub.oGridsum = grdSumSub;

            // Title and caption both take ModCaption and replace the designer text.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        /// <summary>
        /// Shows the first stored bill. If there are no bills at all, a new bill is started
        /// instead.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.lrzt_浏览;
            // A fresh BillOld makes the lookup independent of the bill shown before.
            BillOld = new DAL.ClsKf_VirtualStockMoveBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }

        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.lrzt_浏览;
            // The search starts from the number in txtHBillNo, not from BillOld's ID. If no
            // earlier bill exists, the screen is left unchanged.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.lrzt_浏览;
            // Same rule as Sub_Prev, searching forward from the displayed number.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }

        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.lrzt_浏览;
            // If no bill is found, nothing is shown; unlike Sub_First, this method does not fall
            // back to a new bill.
            BillOld = new DAL.ClsKf_VirtualStockMoveBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// Audits the shown bill in three steps: the right is checked with Security_Log, the shared
        /// rule is applied, and CheckBill runs by ID. On success the bill is reloaded, so the
        /// labels, stamp picture and toolbar show the new state.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            String sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许审核", "提示");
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

        /// <summary>
        /// Un-audit passes two gates. The first overload receives the auditor's name, and its
        /// failure is reported as the current operator differing from the auditor. The second
        /// overload receives the whole bill and shows its own reason.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            String sError = "";

            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref sError))
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }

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
        /// Close, reopen, void and un-void follow the audit pattern: right check, a Fun_Allow rule
        /// on BillOld, then the DAL call with BillOld's HInterID, and a reload on success. Only the
        /// rule and the right name change.
        /// </summary>
        private void Sub_CloseBill()
        {
            //关闭
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            String sError = "";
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
        /// Reopening is guarded by the same close right as closing.
        /// </summary>
        private void Sub_Cancel()
        {
            //反关闭
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            String sError = "";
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
        /// Voiding and un-voiding are guarded by the delete right.
        /// </summary>
        private void Sub_Cancelltion()
        {
            //作废
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            String sError = "";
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

        private void Sub_AbandonCancelltion()
        {
            //撤销作废
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            String sError = "";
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

        /// <summary>
        /// A new bill started from the toolbar always begins in normal, non-red mode.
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

        /// <summary>
        /// The gb, hf, zf, zc and fz handlers route to close, reopen, void, un-void and copy, the
        /// same methods the drop-down menu items call.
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
        /// The four navigation buttons are hidden in the designer but remain wired to the
        /// navigation methods.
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

        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Header input and grid background follow the state: the header is enabled with EditColor
        /// in add and edit, and disabled with ViewColor in browse.
        /// </summary>
        private void Sub_LrtextStatus(Boolean TextEnabled)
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
        /// Copying keeps the header fields and grid rows of the shown bill but moves to add state
        /// with a new number and blank audit labels. Saving then goes through AddBill and creates a
        /// separate bill.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.lrzt_新增;
            Sub_OperStatus();

            // The new number comes from BillNew's BillType. The number box is enabled and focused
            // so the user can change it.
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

            // SetDataGrid is called over rows 0 to the last row index and over columns
            // HSourceEntryIDCol (30) to 38 (HCloseTypeCol), with an empty value. That range spans
            // the source-bill, relation and row-close columns.
            DBUtility.Xt_BaseBillFun.SetDataGrid(grdMain, 0, HSourceEntryIDCol, grdMain.Rows.Count - 1, 38, "");
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }


        #region 窗体load

        /// <summary>
        /// One-shot start-up: the timer disables itself first, so loading runs only once. Browse
        /// state shows BillOld's bill. Any other state starts a new bill and then lays out the
        /// totals grid.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            Sub_ControlLocation();

            //加载单据
            if (BillStatus == ClsPub.Enum_BillStatus.lrzt_浏览)
                Sub_ShowBill();
            else
            {
                Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        #endregion

        #region 窗体关闭

        private void Kf_VirtualStockMoveBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // BillStatus is set to add on closing. Only grdMain's layout is saved here, under the
            // form name.
            BillStatus = ClsPub.Enum_BillStatus.lrzt_新增;
            //保存布局
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        #endregion

        #region 操作状态 包括新增,修改,浏览,删除
        /// <summary>
        /// Starts a new bill with fresh BillNew and BillOld objects, add state, a blank form and a
        /// generated number. Sub_OperStatus runs before Sub_ClearBill, so the rebuilt grids appear
        /// after editing has already been enabled.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsKf_VirtualStockMoveBill();
            BillOld = new DAL.ClsKf_VirtualStockMoveBill();
            BillStatus = ClsPub.Enum_BillStatus.lrzt_新增;

            Sub_OperStatus();
            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        /// <summary>
        /// Sets which toolbar items are usable, based on BillStatus. In browse, three label texts
        /// decide the state: no checker means unaudited, a checker without a closer means audited,
        /// and anything else means closed. A non-empty void label then disables every edit and
        /// audit action.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.lrzt_浏览:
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

                    // Unaudited: audit, edit and delete are allowed, and no stamp picture is
                    // shown.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        #region 判断是否已审核
                        //未审核
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                        #endregion
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {
                        #region 判断是否已关闭
                        //已审核，未关闭
                        sh.Enabled = false;
                        // Audited but open: only un-audit is allowed. Each stamp picture is read
                        // with Image.FromFile from the Pic folder under ClsPub.AppPath, so a
                        // missing file throws here.
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                        #endregion
                    }
                    else
                    {
                        #region 已关闭
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        #endregion
                    }
                    // The void check runs after the audit branches, so a voided bill shows the
                    // Deleted picture whatever its audit state.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {
                    }
                    else
                    {
                        #region 判断单据是否被作废
                        //判断单据是否被作废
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
                        #endregion
                    }
                    // Browse always disables the header and sets the view color. Grid editing is
                    // blocked through grdStatus.
                    Sub_LrtextStatus(false);

                    grdStatus = false;
                    break;
                // Add and edit states set the same items: new, edit, delete, preview, audit and
                // navigation off; rows, save, abandon and red/blue on.
                case ClsPub.Enum_BillStatus.lrzt_新增:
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
                case ClsPub.Enum_BillStatus.lrzt_修改:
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

        #region 单据保存



        /// <summary>
        /// 允许保存
        /// </summary>
        /// <returns></returns>
        private Boolean Sub_AllowSave()
        {
            //部门
            if (ClsPub.isLong(txtHCusID.Tag) == 0)
            {
                // Validation stops at the first failure, focuses the offending box and returns
                // false. Header IDs are read from each box's Tag, where 0 means nothing was
                // picked. This first check reads the customer box's Tag.
                MessageBox.Show("部门没有选择！", "提示");
                txtHCusID.Focus();
                return false;
            }
            //保管员
            if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                txtHKeeperID.Focus();
                return false;
            }
            //领料员
            if (ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("领料员没有选择！", "提示");
                txtHSecManagerID.Focus();
                return false;
            }
            //单据号
            if (ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }
            // The duplicate check receives the trimmed number along with the current status and
            // BillOld's ID.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            // A bill needs at least one row that IsNullRow does not treat as empty, judged by the
            // material ID column. The scan stops at the first such row.
            bool bHasRow = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bHasRow = true;
                    break;
                }
            }
            //录入明细行
            if (!bHasRow)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }

            // Only the customer, keeper and acceptor Tags and the bill number are checked here.
            // Row contents are checked later, in Sub_SaveBill.
            return true;
        }

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        private bool Sub_SaveBill()
        {
            // Builds BillNew from the form and stores it. It validates, fills the header from
            // control values and Tags, turns grid rows into DetailColl, calls AddBill in add state
            // and ModifyBill otherwise, and reloads the bill on success.
            Model.ClsKf_VirtualStockMoveBillSub oSub;

            // BillNew is replaced on every attempt, so no rows from an earlier failed attempt
            // carry over.
            BillNew = new DAL.ClsKf_VirtualStockMoveBill();
            lblCaption.Focus();
            if (!Sub_AllowSave())
                return false;

            // Edit and copy states reuse BillOld's ID so ModifyBill updates that bill. In add
            // state the ID is left as the fresh object holds it.
            if (BillStatus == ClsPub.Enum_BillStatus.lrzt_修改)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == ClsPub.Enum_BillStatus.lrzt_复制)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            #region 抬头
            int i;
            String sError = "";
            int iY = 0;
            int iM = 0;
            // Year and period are derived from the bill date by Fun_AllowYearPeriod, which may
            // also refuse the date. In that case its message is shown and nothing is saved.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iY, ref iM, ref sError))
            {
                MessageBox.Show(sError, "提示");
                return false;
            }
            BillNew.omodel.HYear = iY;
            BillNew.omodel.HPeriod = iM;

            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Each header reference is taken from its box's Tag, where the pickers and
            // Sub_ShowBill store the ID, and converted with isLong.
            BillNew.omodel.HSupID = ClsPub.isLong(txtHSupID.Tag);
            BillNew.omodel.HWHID = ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HSCWHID = ClsPub.isLong(txtHSCWHID.Tag);
            BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HVirtualStockClassID = ClsPub.isLong(txtHVirtualStockClassID.Tag);
            BillNew.omodel.HCusID = ClsPub.isLong(txtHCusID.Tag);
            #endregion

            #region 表体

            BillNew.DetailColl = new List<Model.ClsKf_VirtualStockMoveBillSub>();
            // Each row with a non-zero material ID becomes an entry; all other rows are skipped
            // without a message.
            for (i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {

                    oSub = new Model.ClsKf_VirtualStockMoveBillSub();

                    // Entry IDs follow grid position, not a counter. With materials on rows 0 and
                    // 2 and row 1 empty, the entries get IDs 1 and 3.
                    oSub.HEntryID = i + 1;
                    oSub.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oSub.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oSub.HRelationQty = ClsPub.isLong(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oSub.HRelationMoney = ClsPub.isLong(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oSub.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oSub.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oSub.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);

                    oSub.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);

                    oSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    // Per-row checks abort the whole save at the first bad row and report it with
                    // a 1-based number. Nothing is stored unless every row passes.
                    if (oSub.HUnitID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，计量单位没有选择");
                        return false;
                    }

                    oSub.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
            
                    oSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // The actual quantity must be positive; the due quantity is taken as it is.
                    if (oSub.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    oSub.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    // Each row needs both an in warehouse and an out warehouse, and both checks
                    // show the same message.
                    if (oSub.HWHID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，仓库没有选择");
                        return false;
                    }
                    oSub.HSCWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCWHIDCol].Value);
                    if (oSub.HSCWHID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，仓库没有选择");
                        return false;
                    }

                    // Locations, location groups, the date and the batch are optional. Each takes
                    // whatever isLong, isDate or isStrNull returns for an empty cell.
                    oSub.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    oSub.HSCSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCSPIDCol].Value);
                    oSub.HDate = ClsPub.isDate(grdMain.Rows[i].Cells[HDateCol].Value);
                    oSub.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                    oSub.HSCSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCSPGroupIDCol].Value);
                    oSub.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);

                    oSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);

                    BillNew.DetailColl.Add(oSub);
                }
            }
            #endregion

            #region 保存

            bool bSaved;
            // Any state other than add saves through ModifyBill, using BillNew's ID.
            if (BillStatus == ClsPub.Enum_BillStatus.lrzt_新增)
                bSaved = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            else
                bSaved = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);

            if (bSaved)
            {
                BillChange = true;
                // After a successful save the bill is reloaded from the database. For a new bill,
                // the ID that BillNew holds after AddBill is first copied into BillOld, so
                // Sub_ShowBill loads the stored record.
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.lrzt_新增)
                {
                    BillStatus = ClsPub.Enum_BillStatus.lrzt_浏览;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.lrzt_修改)
                {
                    BillStatus = ClsPub.Enum_BillStatus.lrzt_浏览;
                    Sub_ShowBill();
                }

                // Sub_OperStatus is applied again after the reload.
                Sub_OperStatus();

                return true;
            }
            else
            {
                // On failure the form stays in its current state with all input kept.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
            #endregion
        }

        #endregion

        #region 表格处理
        #region 布局
        /// <summary>
        /// Builds grdMain: 42 columns, the saved layout loaded under the form name, headers set, ID
        /// and source columns hidden. The strCol and strSum index lists are then handed to
        /// initGridLast with oSumGrid.
        /// </summary>
        private void initGrid()
        {
            // 42 columns gives indexes 0 to 41.
            grdMain.ColumnCount = 42;
            //初始表头，控制物料，单位,有效期,核算类别
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";

            grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
            grdMain.Columns[HUnitNameCol].HeaderText = "单位名称";
            grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            grdMain.Columns[HQtyCol].HeaderText = "实收数量";
         
            grdMain.Columns[HDateCol].HeaderText = "采购日期";
            grdMain.Columns[HWHNumberCol].HeaderText = "调入仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "调入仓库名称";
            grdMain.Columns[HSCWHNumberCol].HeaderText = "调出仓库代码";
            grdMain.Columns[HSCWHNameCol].HeaderText = "调出仓库名称";
            grdMain.Columns[HSPNumberCol].HeaderText = "调入仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "调入仓位名称";
            grdMain.Columns[HSCSPNumberCol].HeaderText = "调出仓位代码";
            grdMain.Columns[HSCSPNameCol].HeaderText = "调出仓位名称";
            grdMain.Columns[HSPGroupNumberCol].HeaderText = "调入仓位组代码";
            grdMain.Columns[HSPGroupNameCol].HeaderText = "调入仓位组名称";
            grdMain.Columns[HSCSPGroupNumberCol].HeaderText = "调出仓位组代码";
            grdMain.Columns[HSCSPGroupNameCol].HeaderText = "调出仓位组名称";
            grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            grdMain.Columns[HSourceInterIDCol].HeaderText = "源单ID";
            grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子ID";
            grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";

            #region 不可见的列
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            grdMain.Columns[HSCSPIDCol].Visible = false;
            grdMain.Columns[HSPGroupIDCol].Visible = false;
            grdMain.Columns[HSCSPGroupIDCol].Visible = false;
            grdMain.Columns[HSPNumberCol].Visible = false;
            grdMain.Columns[HSPNameCol].Visible = false;
            grdMain.Columns[HSCSPNumberCol].Visible = false;
            grdMain.Columns[HSCSPNameCol].Visible = false;
            grdMain.Columns[HSPGroupNumberCol].Visible = false;
            grdMain.Columns[HSPGroupNameCol].Visible = false;
            grdMain.Columns[HSCSPGroupNumberCol].Visible = false;
            grdMain.Columns[HSCSPGroupNameCol].Visible = false;
            grdMain.Columns[HBatchNoCol].Visible = false;

            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HSCWHIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;

            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;
            #endregion
            // The constants are joined as text: "9,3,6,41,11,14,17,20,28,29". These are the
            // quantity, material number, unit number, date, both warehouse numbers, both location
            // numbers, batch and remark columns.
            string strCol = HQtyCol + "," + HMaterNumberCol + "," + HUnitNumberCol + "," +
                            HDateCol + "," + HWHNumberCol + "," + HSCWHNumberCol + "," +
                            HSPNumberCol + "," + HSCSPNumberCol + "," + HBatchNoCol + "," + HRemarkCol;
            // Gives "9,8": the actual and due quantity columns.
            string strSum = HQtyCol + "," + HQtyMustCol;
            DBUtility.Xt_BaseBillFun.initGridLast(strCol, strSum, oSumGrid);
            // redblue.Checked at build time decides which styling oSumGrid applies.
            if (redblue.Checked)
            {
                oSumGrid.SetGridRedMain();
            }
            else
            {
                oSumGrid.SetGridMain();
            }
        }

        /// <summary>
        /// Builds the barcode grid the same way: 15 columns with a layout key of the form name plus
        /// "1". strCol is empty, and only SecHQtyCol (7) is in the sum list.
        /// </summary>
        private void initGrid_Sub()
        {
            //初始化
            grdSub.ColumnCount = 15;
            DBUtility.Xt_BaseBillFun.initGridFst(grdSub, this.Name + "1");
            // ReadOnly is set again after initGridFst, so the barcode grid stays read-only.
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

            #region 不可见的列
            grdSub.Columns[SecHTagCol].Visible = false;
            grdSub.Columns[SecHMaterIDCol].Visible = false;
            grdSub.Columns[SecHWhIDCol].Visible = false;
            grdSub.Columns[SecHSourceInterIDCol].Visible = false;
            grdSub.Columns[SecHSourceEntryIDCol].Visible = false;
            grdSub.Columns[SecHSourceBillNoCol].Visible = false;
            grdSub.Columns[SecHSourceBillTypeCol].Visible = false;

            #endregion
            string strCol = "";
            string strSum = SecHQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(strCol, strSum, oSumGrid_Sub);
        }
        #endregion

        #region 事件
        /// <summary>
        /// 检查离开单元格
        /// </summary>
        /// <param name="oCell"></param>
        /// <returns></returns>
        public bool CheckGridCell(Cell oCell)
        {
            // Returns false when leaving the material number or unit name column. For any other
            // column it clears oSumGrid.EditStatus and returns true.
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            if (iCol == HMaterNumberCol)
            {
                //物料
                return false;
            }
            else if (iCol == HUnitNameCol)
            {
                //单位名称
                return false;
            }
            oSumGrid.EditStatus = false;
            return true;
        }

        //检查是否离开行
        private bool CheckGridRow(int Row)
        {
            // Always returns true, so grdMain_CellLeave never stops early.
            Cell oCell = new Cell();
            int i = 0;
            return true;
        }
        /// <summary>
        /// Key handler for the grid's cell editor, active only while grdStatus is true. F7 (key
        /// code 118) opens a picker for the current column and writes the choice into the row. F6
        /// (117) returns without changing anything. oSumGrid.EditStatus is set before either key is
        /// handled.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Property_View oSProrVw = new DAL.ClsGy_Property_View();
            DAL.ClsGy_StockPlace_View oStockVw = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oStockGrpVw = new DAL.ClsGy_StockPlaceGroup_View();
            DAL.ClsGy_Material_View oMaterVw = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnitVw = new DAL.ClsGy_Unit_View();

            if (!grdStatus)
            {
                return;
            }

            oSumGrid.EditStatus = true;

            if (sKeyCode == 118) //F7
            {
                switch (sCol)
                {
                    case HMaterNumberCol:
                        // The typed text becomes the filter, with single quotes doubled as SQL
                        // string literals require. RefreshViewMul allows several materials to be
                        // picked at once.
                        oMaterVw.WherePart = oEdit.Text.Replace("'", "''");
                        if (oMaterVw.RefreshViewMul())
                        {
                            int n = 0;
                            foreach (Model.ClsGy_Material_Model d in oMaterVw.omodelList)
                            {
                                // The picked materials fill consecutive rows starting at sRow. If
                                // one fails to load, its row is left alone but n still advances,
                                // which leaves a gap.
                                if (oMaterVw.GetInfoByID(d.HItemID))
                                {
                                    // A row is appended whenever the target row falls within the
                                    // last ten. Example: with 20 rows and sRow 8, the fourth pick
                                    // (n = 3) gives 11 > 10, so a row is added.
                                    if (sRow + n > grdMain.Rows.Count - 10)
                                    {
                                        grdMain.Rows.Add();
                                    }

                                    grdMain.Rows[sRow + n].Cells[HMaterIDCol].Value = oMaterVw.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow + n].Cells[HMaterNumberCol].Value = oMaterVw.omodel.HNumber.ToString();
                                    grdMain.Rows[sRow + n].Cells[HMaterNameCol].Value = oMaterVw.omodel.HName.ToString();
                                    grdMain.Rows[sRow + n].Cells[HMaterModelCol].Value = oMaterVw.omodel.HModel.ToString();
                                    // The unit is the material's default unit, written only if
                                    // that unit resolves.
                                    if (oUnitVw.GetInfoByID(oMaterVw.omodel.HUnitID))
                                    {
                                        grdMain.Rows[sRow + n].Cells[HUnitIDCol].Value = oUnitVw.omodel.HItemID;
                                        grdMain.Rows[sRow + n].Cells[HUnitNameCol].Value = oUnitVw.omodel.HName;
                                        grdMain.Rows[sRow + n].Cells[HUnitNumberCol].Value = oUnitVw.omodel.HNumber;
                                    }
                           
                                    // Each picked material gets a quantity of 1.
                                    grdMain.Rows[sRow + n].Cells[HQtyCol].Value = 1;


                                    // The row's in warehouse is set from the header in-warehouse
                                    // Tag through SetGridVirtualWarehouse.
                                    BLL.ClsPub_BLL.SetGridVirtualWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, sRow + n,
                                               HWHIDCol, HWHNameCol, HWHNumberCol);

         
                                }
                                n++;
                            }

                        }
                        // The editor text is reset to the cell's material number, because the grid
                        // keeps the editor's text when editing ends.
                        oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                        break;
                   
                    case HWHNumberCol:
                        // Both warehouse columns use the virtual-warehouse picker, which writes
                        // ID, number and name into the given columns of that row.
                        BLL.ClsBaseSelect.SetGridByVirtualWarehouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                        oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                        break;
                  
                    case HSCWHNumberCol:
                        BLL.ClsBaseSelect.SetGridByVirtualWarehouse(grdMain, sRow, HSCWHIDCol, HSCWHNumberCol, HSCWHNameCol);
                        oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSCWHNumberCol].Value);
                        break;
                    
                    // The two location columns have no picker; the editor just shows the cell's
                    // current text again.
                    case HSPNumberCol:
                     
                        String sWhereWH = "";
                        oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                        break;
                    
                    case HSCSPNumberCol:
                        oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value);
                        break;
                    // On a location-group pick, ID, number and name are written; on no pick, the
                    // ID becomes 0 and the texts are blanked. These cases update the
                    // EditingControl field rather than oEdit, which is the same object when called
                    // from EditingControl_KeyDown.
                    case HSPGroupNumberCol:
                        oStockGrpVw.WherePart = "";
                        if (oStockGrpVw.RefreshView())
                        {
                            grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oStockGrpVw.oModel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oStockGrpVw.oModel.HNumber;
                            grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oStockGrpVw.oModel.HName;
                            EditingControl.Text = oStockGrpVw.oModel.HNumber;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                        }
                        break;
                    case HSCSPGroupNumberCol:
                        oStockGrpVw.WherePart = "";
                        if (oStockGrpVw.RefreshView())
                        {
                            grdMain.Rows[sRow].Cells[HSCSPGroupIDCol].Value = oStockGrpVw.oModel.HItemID.ToString();
                            grdMain.Rows[sRow].Cells[HSCSPGroupNumberCol].Value = oStockGrpVw.oModel.HNumber;
                            grdMain.Rows[sRow].Cells[HSCSPGroupNameCol].Value = oStockGrpVw.oModel.HName;
                            EditingControl.Text = oStockGrpVw.oModel.HNumber;
                        }
                        else
                        {
                            grdMain.Rows[sRow].Cells[HSCSPGroupIDCol].Value = 0;
                            grdMain.Rows[sRow].Cells[HSCSPGroupNumberCol].Value = "";
                            grdMain.Rows[sRow].Cells[HSCSPGroupNameCol].Value = "";
                        }
                        break;
                }
                return;
            }

            if (sKeyCode == 117) //F6
            {
                int iCell;

                iCell = sCol;
                return;
            }
        }

        #endregion

        /// <summary>
        /// 行是否空
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        private Boolean IsNullRow(int Row)
        {
            // A row counts as empty according to its material ID column.
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        #region gridview事件
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int iCol;

            iCol = grdMain.CurrentCell.ColumnIndex;

            // A true result from AllowEdit cancels the edit. The decision is made inside AllowEdit
            // from grdStatus, oSumGrid and the column.
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                e.Cancel = true;
                return;
            }

        }

        /// <summary>
        /// Scrolling, ending an edit, leaving a cell, and changes to column width or row header
        /// width all call SetSumGrid, which keeps the totals grid aligned with grdMain. On scroll
        /// the current-row marker is redrawn as well.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // The grid reuses its editing control, so the KeyDown handler attached in
            // EditingControlShowing is removed here. Without this, each new edit would add another
            // handler, and one key press would run Sub_GridKey several times.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            // Totals are refreshed on cell leave only in add and edit states.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
                return;
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Holds the grid's text editor from EditingControlShowing until CellEndEdit. ProcessCmdKey
        /// and Sub_GridKey read it.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text-box editors are hooked; other editor types get no key handling.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key value together with the current row and column to Sub_GridKey.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        #endregion
        #endregion

        #region 打印

        /// <summary>
        /// Preview: the template dialog selects a file, and a report is built and previewed only
        /// when the dialog returns OK.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.pub_OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);//预览报表
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created on each call, so handlers from earlier reports are
            // not carried over.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Header fields are copied from the controls by field name, and the names must match
            // fields in the template. "部门" takes the customer box text and "主管" the supplier box
            // text.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString(); ;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
            Report.FieldByName("审核人").AsString = txtHChecker.Text;
            Report.FieldByName("制单人").AsString = txtHMaker.Text;
            Report.FieldByName("审核日期").AsString = txtHCheckDate.Text;
            Report.FieldByName("领料人").AsString = txtHSecManagerID.Text;
            Report.FieldByName("部门").AsString = txtHCusID.Text;
            Report.FieldByName("保管员").AsString = txtHKeeperID.Text;
            Report.FieldByName("仓库").AsString = txtHWHID.Text;
            Report.FieldByName("主管").AsString = txtHSupID.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            // Detail records come from grdMain's rows; FillRecordToReport receives the report, the
            // grid, an empty DataTable and HMaterIDCol.
            DataTable detail = new DataTable();
            BLL.Utility.FillRecordToReport(Report, grdMain, detail, HMaterIDCol);
        }

        /// <summary>
        /// This only opens the template dialog; no report is built.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
        }

        /// <summary>
        /// Same as preview, but prints directly when the dialog returns OK.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.pub_OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.Print(true);//直接打印报表
            }
        }

        #endregion


        #region 选择框处理

        /// <summary>
        /// 选择单据后的处理
        /// </summary>
        /// <param name="oList"></param>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet ods;
            ClsCN occn = new ClsCN();
            // Fills the grid from entries picked in a source selection. Changelock stays on while
            // rows are written and is released just before totals are recomputed.
            oSumGrid.Changelock = true;

            //清单据
            initGrid();
            // Both grids are emptied first, so the selected entries replace the current detail.
            initGrid_Sub();

            // i starts at -1 and is advanced before use, so the first row written is row 0.
            int i = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                // Only entries of bill type "3708" add a row, and only they advance the index i.
                if (oSelect.BillType == "3708")
                {
                    i = i + 1;
                    grdMain.Rows.Add();
                    // DoEvents lets the window repaint between the row insert and each query.
                    Application.DoEvents();
                    // One query runs per entry, keyed by its main and sub IDs as numbers.
                    ods = occn.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid="
                        + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_Sc_ICMOSortBillList_Source");
                    Sub_WriteInForm(ods.Tables[0], i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        /// <summary>
        /// Copies row 0 of the table into grid row i and into the header customer box, so the table
        /// must hold at least one row. Each call overwrites the header box, so the last entry
        /// processed decides its value.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            //写入Grid
            txtHCusID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHCusID.Text = oTable.Rows[0]["部门名称"].ToString(); ;
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["产品规格"].ToString();

            // Unit, quantities, both warehouses, locations and location groups are copied with
            // their IDs and display texts side by side.
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["应收数量"]);
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实收数量"]);

            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString(); ;
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["调入仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["调入仓库名称"].ToString();
            grdMain.Rows[i].Cells[HSPIDCol].Value = oTable.Rows[0]["HSPID"].ToString();
            grdMain.Rows[i].Cells[HSPNumberCol].Value = oTable.Rows[0]["调入仓位代码"].ToString();
            grdMain.Rows[i].Cells[HSPNameCol].Value = oTable.Rows[0]["调入仓位名称"].ToString();

            grdMain.Rows[i].Cells[HSPGroupIDCol].Value = oTable.Rows[0]["HSPGroupID"].ToString();
            grdMain.Rows[i].Cells[HSPGroupNumberCol].Value = oTable.Rows[0]["调入仓位组代码"].ToString();
            grdMain.Rows[i].Cells[HSPGroupNameCol].Value = oTable.Rows[0]["调入仓位组名称"].ToString();

            grdMain.Rows[i].Cells[HSCWHIDCol].Value = oTable.Rows[0]["HSCWHID"].ToString(); ;
            grdMain.Rows[i].Cells[HSCWHNumberCol].Value = oTable.Rows[0]["调出仓库代码"].ToString();
            grdMain.Rows[i].Cells[HSCWHNameCol].Value = oTable.Rows[0]["调出仓库名称"].ToString();
            grdMain.Rows[i].Cells[HSCSPIDCol].Value = oTable.Rows[0]["HSCSPID"].ToString();
            grdMain.Rows[i].Cells[HSCSPNumberCol].Value = oTable.Rows[0]["调出仓位代码"].ToString();
            grdMain.Rows[i].Cells[HSCSPNameCol].Value = oTable.Rows[0]["调出仓位名称"].ToString();

            grdMain.Rows[i].Cells[HSCSPGroupIDCol].Value = oTable.Rows[0]["HSCSPGroupID"].ToString();
            grdMain.Rows[i].Cells[HSCSPGroupNumberCol].Value = oTable.Rows[0]["调出仓位组代码"].ToString();
            grdMain.Rows[i].Cells[HSCSPGroupNameCol].Value = oTable.Rows[0]["调出仓位组名称"].ToString();
           
            grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["批次"]);

            // Source IDs and the source number come from columns named for the purchase order.
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单主内码"]);
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单子内码"]);
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["采购订单号"]);
        }

        #endregion

        /// <summary>
        /// Picks the header out warehouse, then passes its ID, the grid and the out-warehouse
        /// columns to SetGridVirtualWarehouse, keyed on the material column.
        /// </summary>
        private void cmdHSCWHID_Chick(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByVirtualWarehouse(txtHSCWHID);
            BLL.ClsPub_BLL.SetGridVirtualWarehouse(ClsPub.isLong(txtHSCWHID.Tag), grdMain, HMaterIDCol, HSCWHIDCol,
                               HSCWHNameCol, HSCWHNumberCol);
        }

        /// <summary>
        /// Each of these TextChanged handlers passes its own box to Sub_ClearText.
        /// </summary>
        private void txtHSCWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHSCWHID);
        }

        /// <summary>
        /// Same as the out-warehouse picker, but for the header in warehouse and the grid's
        /// in-warehouse columns.
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByVirtualWarehouse(txtHWHID);
            BLL.ClsPub_BLL.SetGridVirtualWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, 
                               HWHNameCol, HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHWHID);
        }

        /// <summary>
        /// The remaining buttons each open the picker for one header box; the picker fills that
        /// box's Text and Tag.
        /// </summary>
        private void cmdHVirtualStockClassID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByVirtualStockClass(txtHVirtualStockClassID);
        }

        private void txtHVirtualStockClassID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHVirtualStockClassID);
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByCus(txtHCusID);
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHCusID);
        }

        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextBySupplier(txtHSupID);
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHSupID);
        }

        /// <summary>
        /// The acceptor and the keeper are both picked from the employee list.
        /// </summary>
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

        /// <summary>
        /// 更换红蓝字类型
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            // Toggling red/blue in add or edit state asks first. Cancel flips redblue back; OK
            // discards the bill through Sub_AddBill, whose grid rebuild applies the new style. In
            // browse Sub_OperStatus keeps the button disabled.
            if (BillStatus == ClsPub.Enum_BillStatus.lrzt_新增 || BillStatus == ClsPub.Enum_BillStatus.lrzt_修改)
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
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
                else
                    Sub_AddBill();
            }
        }

        /// <summary>
        /// The button flips Checked itself because the designer leaves CheckOnClick off. The flip
        /// happens before the prompt so Sub_ChangeSourceBill can undo it.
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
        /// The hide dialog edits column visibility under the form name, and HideGridView then
        /// applies the result to grdMain. The menu item below does the same.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide frm = new BLL.Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }


        /// <summary>
        /// Each menu item calls the same method as its matching toolbar action.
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

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide frm = new BLL.Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// Lookup hotkeys for the current row's material. F1 lists purchase receipts and F2 sales
        /// issues, each the 50 latest by main ID. F3 runs a stored procedure with the material ID.
        /// F12 lists current stock. Rows without a material do nothing.
        /// </summary>
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            String sSQL = "";
            String sDlgWhere = "";
            if (grdMain.CurrentRow != null)
            {
                if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0)
                {
                    return;
                }
            }
            else
            {
                return;
            }
            if (e.KeyCode == Keys.F1)
            {
                // The material ID passes through isLong, so only a number is placed into the SQL
                // text.
                sSQL = "select top 50 * from  h_v_Kf_POStockInBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString()
                    + " order by hmainid desc";
                sDlgWhere = "";
                BLL.Gy_ReportQuery frm = new BLL.Gy_ReportQuery();
                frm.sSQL = sSQL;
                frm.sDlgWhere = sDlgWhere;
                frm.ModCaption = "采购入库记录";
                frm.ShowDialog();
            }
            if (e.KeyCode == Keys.F2)
            {
                sSQL = "select top 50 * from  h_v_Kf_SellOutBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString()
                    + " order by hmainid desc";
                sDlgWhere = "";
                BLL.Gy_ReportQuery frm = new BLL.Gy_ReportQuery();
                frm.sSQL = sSQL;
                frm.sDlgWhere = sDlgWhere;
                frm.ModCaption = "销售出库记录";
                frm.ShowDialog();
            }
            if (e.KeyCode == Keys.F3)
            {
                // For F3, the material ID travels in sDlgWhere rather than in the SQL text.
                sSQL = "exec h_p_Kf_ICStockBillList_F3 ";
                sDlgWhere = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                BLL.Gy_ReportQuery frm = new BLL.Gy_ReportQuery();
                frm.sSQL = sSQL;
                frm.sDlgWhere = sDlgWhere;
                frm.ModCaption = "出入库记录";
                frm.ShowDialog();
            }
            if (e.KeyCode == Keys.F12)
            {
                sSQL = "select * from  h_v_KF_ICInventoryList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                sDlgWhere = "";
                BLL.Gy_ReportQuery frm = new BLL.Gy_ReportQuery();
                frm.sSQL = sSQL;
                frm.sDlgWhere = sDlgWhere;
                frm.ModCaption = "及时库存";
                frm.ShowDialog();
            }
        }

        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (grdMain.CurrentRow == null)
                return;
            // A mouse release on the grid refreshes the stock figure for the current row.
            ShowStockQty(grdMain.CurrentRow.Index);

        }
        /// <summary>
        /// Shows stock text for the row's material in the strip below the grid. The text is blanked
        /// when the row has no material or the lookup fails.
        /// </summary>
        private void ShowStockQty(int sRow)
        {
            DAL.ClsGy_Material_View oview = new DAL.ClsGy_Material_View();
            if (ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0)
            {
                String strQty = "";
                if (oview.GetStockQty(ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value),
                    ref strQty))
                {
                    lblHStockQty.Text = strQty;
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
        /// Enter opens the virtual-warehouse drop-down at the screen position SetXY computes for
        /// the box.
        /// </summary>
        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Int32 x = 0;
                Int32 y = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHWHID, ref x, ref y);
                BLL.ClsBaseDownSelect.SetTextByVirtualWarehouse(txtHWHID, x, y);
            }
        }

        /// <summary>
        /// The designer attaches this to the customer box's KeyDown. It positions and fills
        /// txtHCusID using the department drop-down.
        /// </summary>
        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Int32 x = 0;
                Int32 y = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHCusID, ref x, ref y);
                BLL.ClsBaseDownSelect.SetTextByDepartment(txtHCusID, x, y);
            }
        }

        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Int32 x = 0;
                Int32 y = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHKeeperID, ref x, ref y);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHKeeperID, x, y);
            }
        }

        /// <summary>
        /// Operates on txtHSupID, using the employee drop-down.
        /// </summary>
        private void txtHManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Int32 x = 0;
                Int32 y = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSupID, ref x, ref y);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHSupID, x, y);
            }
        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Int32 x = 0;
                Int32 y = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSecManagerID, ref x, ref y);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHSecManagerID, x, y);
            }
        }
        /// <summary>
        /// Reset to false on each command key and set true when Enter is taken by the grid editor.
        /// Within this class it is only written.
        /// </summary>
        private Boolean enterkey = false;
        /// <summary>
        /// Intercepts Enter while a grdMain cell is in edit mode. The key is consumed, so the grid
        /// does not move to the next row. In the material number column it also resolves the typed
        /// number to a material and fills the row.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            enterkey = false;
            if (keyData == Keys.Return)
            {
                if (grdMain.IsCurrentCellInEditMode)
                {
                    enterkey = true;

                    if (grdMain.CurrentCell.ColumnIndex == HMaterNumberCol)
                    {
                        // h and w start at 40. h grows by the heights of displayed rows from the
                        // current row down to row 1; w grows by the widths of displayed columns
                        // from the current column down to column 1. Row 0, column 0 and hidden
                        // columns add nothing. Example: current row 3 with rows 1 to 3 shown at 23
                        // px gives h = 109; current column 3, with column 1 at 50 px, column 2
                        // hidden and column 3 at 100 px, gives w = 190.
                        int h = 40;
                        int w = 40;
                        for (int i = grdMain.CurrentCell.RowIndex; i > 0; i--)
                        {
                            if (grdMain.Rows[i].Displayed)
                                h = h + grdMain.Rows[i].Height;
                        }
                        for (int i = grdMain.CurrentCell.ColumnIndex; i > 0; i--)
                        {
                            if (grdMain.Columns[i].Displayed)
                                w = w + grdMain.Columns[i].Width;
                        }
                        // x is the horizontal screen position and y the vertical one. The extra
                        // 35 drops the pop-up below the row.
                        int x = this.Location.X + grdMain.Location.X + w;
                        int y = this.Location.Y + grdMain.Location.Y + h + 35;
                        // The typed text is stored in the cell first, because the edit has not
                        // ended yet. SetGridByMater then searches with that text and writes the
                        // chosen ID into the material ID column.
                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value = EditingControl.Text;
                        string strNum = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value);
                        BLL.ClsBaseDownSelect.SetGridByMater(grdMain, strNum,
                               grdMain.CurrentRow.Index, HMaterIDCol, x, y);
                        // Details are loaded only if an ID was written.
                        if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
                        {
                            DAL.ClsGy_Material_View oMaterVw = new DAL.ClsGy_Material_View();
                            DAL.ClsGy_Unit_View oUnitVw = new DAL.ClsGy_Unit_View();
                            DAL.ClsGy_MatePriceSup_Ctl oMatePriceVw = new DAL.ClsGy_MatePriceSup_Ctl();
                            if (oMaterVw.GetInfoByID(ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                            {
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = oMaterVw.omodel.HNumber;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = oMaterVw.omodel.HModel;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = oMaterVw.omodel.HName;
                                // The unit ID is first set from the material's unit, then replaced
                                // by the unit view's record ID when that unit resolves.
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oMaterVw.omodel.HUnitID.ToString();
                                if (oUnitVw.GetInfoByID(oMaterVw.omodel.HUnitID))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oUnitVw.omodel.HItemID;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = oUnitVw.omodel.HName;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = oUnitVw.omodel.HNumber;
                                }
                              
                                // As with F7, the quantity defaults to 1.
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HQtyCol].Value = 1;

                                // The editor text is set to the resolved number, so ending the
                                // edit keeps it.
                                EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value.ToString();
                            }
                        }


                    }

                    // Returning true skips base handling for Enter in every column while a cell is
                    // in edit.
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Loads the barcode detail of the shown bill and switches to the second tab.
        /// </summary>
        private void tm_Click(object sender, EventArgs e)
        {
            Sub_ShowBill_Sub();
            tabControl1.SelectedIndex = 1;
        }
    }
}
