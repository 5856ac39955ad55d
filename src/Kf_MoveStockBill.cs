/*
 * Edits one stock-movement bill in a Windows form, with a header, detail lines in grdMain and a
 * read-only barcode list in grdSub. Two DAL objects carry the data: BillOld mirrors the stored
 * bill, and BillNew is rebuilt from the controls on each save. BillStatus (Browsing, Add, Modify)
 * drives the form, and Sub_OperStatus turns the toolbar and header editing on or off from it.
 * timer1 ticks once after construction and either starts a new bill or shows the bill identified
 * by BillOld.omodel.HInterID. Check, uncheck, close, reopen, void and unvoid all follow one
 * pattern: a right check, a DAL permission check, the DAL action, then Sub_ShowBill to reload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;


namespace WarM
{
    public partial class Kf_MoveStockBill : Form
    {
        /// <summary>
        /// Column indexes of grdMain. Sub_SaveBill, Sub_GridKey, Sub_WriteInForm and ProcessCmdKey
        /// also index the grid by these constants.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// HSnoCol is also handed to oSumGrid.NoCol in the Load handler, so column 1 of grdMain is
        /// the one the sum helper treats as the row number.
        /// </summary>
        public const short HSnoCol = 1;
        /// <summary>
        /// HMaterIDCol decides whether a line exists. IsNullRow, the save loop, the report fetch,
        /// ShowStockQty and the function-key lookups all treat a row whose cell here parses to zero
        /// as empty.
        /// </summary>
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
        public const short HBatchNoCol = 12;
        public const short HColorCol = 13;
        public const short HUnitNumberCol = 14;
        public const short HUnitNameCol = 15;
        /// <summary>
        /// HQtyMustCol, HQtyCol and HMoneyCol are the three columns totalled in grdSum through
        /// sSummaryCol in initGrid. HQtyCol, HPriceCol and HMoneyCol are also the columns handed to
        /// ClsPub_BLL.Sub_RowCount for the line calculation.
        /// </summary>
        public const short HQtyMustCol = 16;
        public const short HQtyCol = 17;
        public const short HPriceCol = 18;
        public const short HMoneyCol = 19;
        /// <summary>
        /// Each warehouse is kept as an ID, number and name triple. The HWH triple starts from
        /// txtHWHID's warehouse and the HSCWH triple from txtHSCWHID's. Sub_SaveBill rejects any
        /// line whose ID in either triple is zero.
        /// </summary>
        public const short HWHIDCol = 20;
        public const short HWHNumberCol = 21;
        public const short HWHNameCol = 22;
        /// <summary>
        /// Stock places are chosen within a warehouse by SetGridByStockPlaceByWh. That call also
        /// writes the group columns HSPGroupIDCol and HSPGroupNameCol, which are hidden.
        /// </summary>
        public const short HSPIDCol = 23;
        public const short HSPNumberCol = 24;
        public const short HSPNameCol = 25;
        public const short HSCWHIDCol = 26;
        public const short HSCWHNumberCol = 27;
        public const short HSCWHNameCol = 28;
        public const short HSCSPIDCol = 29;
        public const short HSCSPNumberCol = 30;
        public const short HSCSPNameCol = 31;
        public const short HRemarkCol = 32;
        /// <summary>
        /// Columns 33 to 47 hold order, source and line-close data. initGrid hides them,
        /// Sub_ShowBill copies them from the stored lines, Sub_SaveBill reads them back as they
        /// stand, and Sub_CopyBill blanks the whole range.
        /// </summary>
        public const short HPOOrderEntryIDCol = 33;
        public const short HPOOrderBillNoCol = 34;
        public const short HSeOrderInterIDCol = 35;
        public const short HSeOrderEntryIDCol = 36;
        public const short HSeOrderBillNoCol = 37;
        public const short HPOOrderInterIDCol = 38;
        public const short HSourceInterIDCol = 39;
        public const short HSourceEntryIDCol = 40;
        public const short HSourceBillNoCol = 41;
        public const short HSourceBillTypeCol = 42;
        public const short HRelationQtyCol = 43;
        public const short HRelationMoneyCol = 44;
        public const short HCloseManCol = 45;
        public const short HEntryCloseDateCol = 46;
        public const short HCloseTypeCol = 47;
        /// <summary>
        /// HEntryIDCol is shown from the stored line but not read on save. Sub_SaveBill numbers
        /// entries by grid position instead.
        /// </summary>
        public const short HEntryIDCol = 48;
        public const short HUnitIDCol = 49;
        public const short HSecUnitIDCol = 50;
        public const short HSCSPGroupIDCol = 51;
        public const short HSPGroupIDCol = 52;
        public const short HSCSPGroupNameCol = 53;
        public const short HSPGroupNameCol = 54;
        /// <summary>
        /// HSubjoinCol is index 55, the last of the 56 columns that initGrid creates.
        /// </summary>
        public const short HSubjoinCol = 55;

        /// <summary>
        /// Column indexes of grdSub. initGrid_Sub sets 19 columns, which is SecHItemIDCol plus one.
        /// </summary>
        public const short SecHTagCol = 0;
        public const short SecHSnoCol = 1;
        public const short SecHMaterIDCol = 2;
        public const short SecHMaterNumberCol = 3;
        public const short SecHMaterNameCol = 4;
        public const short SecHMaterModelCol = 5;
        /// <summary>
        /// grdSub is filled only by Sub_ShowBill_Sub from BillOld.DetailSubColl, and Sub_SaveBill
        /// does not read it.
        /// </summary>
        public const short SecHBarCodeCol = 6;
        public const short SecHQtyCol = 7;
        public const short SecHScWhIDCol = 8;
        public const short SecHScWhNumberCol = 9;
        public const short SecHScWhNameCol = 10;
        public const short SecHWhIDCol = 11;
        public const short SecHWhNumberCol = 12;
        public const short SecHWhNameCol = 13;
        public const short SecHSourceInterIDCol = 14;
        public const short SecHSourceEntryIDCol = 15;
        public const short SecHSourceBillTypeCol = 16;
        public const short SecHSourceBillNoCol = 17;
        /// <summary>
        /// SecHItemIDCol holds the stored ID of a barcode row. deltm_Click passes it to
        /// Sub_DelBarCode to remove that row.
        /// </summary>
        public const short SecHItemIDCol = 18;

        /// <summary>
        /// ModName and ModCaption are handed to the template dialog (Gy_OpenTmp) for setup, preview
        /// and print. ModCaption also replaces the window title and heading on load.
        /// </summary>
        public const string ModName = "1207";
        public const string ModCaption = "调拨单";

        /// <summary>
        /// Right names passed to ClsPub.Security_Log in this form: Check guards check and uncheck,
        /// Close guards close and reopen, Delete guards void and unvoid, and Edit guards barcode
        /// deletion.
        /// </summary>
        public const string ModRightName = "Kf_MoveStockBill";
        public const string ModRightNameEdit = "Kf_MoveStockBill_Edit";
        public const string ModRightNameCheck = "Kf_MoveStockBill_Check";
        public const string ModRightNameClose = "Kf_MoveStockBill_Close";
        public const string ModRightNameDelete = "Kf_MoveStockBill_Delete";
        public const string ModRightNameMoney = "Kf_MoveStockBill_Money";
        public const string ModRightNameQty = "Kf_MoveStockBill_Qty";
        /// <summary>
        /// BillNew is replaced at the start of every save and filled from the controls. BillOld's
        /// omodel.HInterID selects the bill that Sub_ShowBill, navigation, delete and every state
        /// change act on.
        /// </summary>
        public DAL.ClsKf_MoveStockBill BillNew = new DAL.ClsKf_MoveStockBill();
        public DAL.ClsKf_MoveStockBill BillOld = new DAL.ClsKf_MoveStockBill();
        /// <summary>
        /// Set to true after a successful save or state change, and after any delete that reached
        /// DeleteBill, whether or not the delete succeeded.
        /// </summary>
        public bool BillChange = false;
		/// <summary>
		/// Sub_OperStatus handles only Browsing, Add and Modify. Sub_SaveBill also recognises Copy
		/// when it picks the HInterID.
		/// </summary>
		public Pub_Class.ClsPub.Enum_BillStatus BillStatus;
		public Int64 KeyID = 0;

        /// <summary>
        /// The text box of the grdMain cell being edited. EditingControlShowing sets it and hooks
        /// its KeyDown, CellEndEdit unhooks and clears it, and Sub_GridKey and ProcessCmdKey read
        /// and write its Text while the edit lasts.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Pairs grdMain with its footer grid grdSum. Its EditStatus, Changelock and OldCell are
        /// shared between this form and the DBUtility grid helpers.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// Pairs grdSub with its footer grid grdSumSub. It is wired up in the Load handler and
        /// refreshed after the barcode rows are filled.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid_Sub = new Pub_Class.ClsGridViewSum();
        /// <summary>
        /// True only in Add and Modify, as set by Sub_OperStatus. Sub_GridKey, grdMain_CellLeave
        /// and AllowEdit read it to keep the grid from editing while browsing.
        /// </summary>
        public bool grdStatus = false;
        /// <summary>
        /// Created anew by Sub_SetReport for each preview or print. Its callbacks read the form's
        /// controls at the moment the report runs.
        /// </summary>
        private gregn6Lib.GridppReport Report;
        private bool enterkey = false;
        public Kf_MoveStockBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Resets the form to a blank bill. The shared helper clears the gbUp header fields, the
        /// maker label gets the current user, the other nine audit labels are emptied, and both
        /// grids are laid out again. Sub_AddBill and Sub_ShowBill both call it before writing their
        /// own values.
        /// </summary>
        public void Sub_ClearBill()
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(gbUp);
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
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
            // Reloads BillOld from storage by its HInterID and paints it into the form. Each view
            // object below resolves stored IDs to numbers and names. One object is reused for
            // several lookups because every GetInfoByID call replaces its omodel.
            DAL.ClsIF_Warehouse_View oWh = new DAL.ClsIF_Warehouse_View();
            DAL.ClsIF_Employee_View oEmp = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Customer_View oCus = new DAL.ClsIF_Customer_View();
            DAL.ClsIF_ConveyComp_View oConveyComp = new DAL.ClsIF_ConveyComp_View();
            DAL.ClsIF_ConveyType_View oConveyType = new DAL.ClsIF_ConveyType_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Property_View oPro = new DAL.ClsIF_Property_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_StockPlace_View oSP = new DAL.ClsIF_StockPlace_View();
            // The reload comes first, so on failure the DAL message is shown and the previous
            // screen is left untouched.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            // Clearing happens only after a successful load, and it wipes header fields and grids
            // before the stored values go in.
            Sub_ClearBill();
            redblue.Checked = BillOld.omodel.HRedBlueFlag;
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            // Header lookups share one pattern: Text gets the display name and Tag gets the ID as
            // a string, which Sub_AllowSave and Sub_SaveBill parse back with isLong. When a lookup
            // fails only Text is blanked, and Tag is not written in that branch.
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
            // The same employee view serves HEmpID, HManagerID, HSecManagerID and HKeeperID. Each
            // result is copied into its text box before the next GetInfoByID call overwrites
            // omodel.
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
            //客户（清空客户时联系信息一并清空，故先填客户再填联系信息）
            if (oCus.GetInfoByID(BillOld.omodel.HSupID) == true)
            {
                txtHCusID.Text = oCus.omodel.HName;
                txtHCusID.Tag = oCus.omodel.HItemID.ToString();
            }
            else
            {
                // An empty name here fires txtHCusID_TextChanged, which sets Tag to "0" and clears
                // address, contact and phone. The three assignments below then put the stored
                // values back.
                txtHCusID.Text = "";
            }
            txtHAddress.Text = BillOld.omodel.HAddress;
            txtHLinkMan.Text = BillOld.omodel.HLinkMan;
            txtHLinkPhone.Text = BillOld.omodel.HLinkPhone;
            if (oConveyComp.GetInfoByID(BillOld.omodel.HConveyCompID) == true)
            {
                txtHConveyCompID.Text = oConveyComp.omodel.HName;
                txtHConveyCompID.Tag = oConveyComp.omodel.HItemID.ToString();
            }
            else
            {
                txtHConveyCompID.Text = "";
            }
            if (oConveyType.GetInfoByID(BillOld.omodel.HConveyTypeID) == true)
            {
                txtHConveyTypeID.Text = oConveyType.omodel.HName;
                txtHConveyTypeID.Tag = oConveyType.omodel.HItemID.ToString();
            }
            else
            {
                txtHConveyTypeID.Text = "";
            }
            // The freight amount is shown through plain ToString. Sub_SaveBill parses it back with
            // isDoule.
            txtHConveyMoney.Text = BillOld.omodel.HConveyMoney.ToString();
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
            foreach (Model.ClsKf_MoveStockBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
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
            // Footer totals are computed once after all lines are written. Sub_OperStatus then
            // applies whatever BillStatus the caller set, and navigation and save set Browsing
            // before calling here.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        /// <summary>
        /// Enters Modify only after BillOld reloads and four checks pass in order: the load
        /// succeeds, no checker is recorded, HBillStatus is not above 1, and Fun_AllowEditBill
        /// accepts the stored maker. Only the first failing check's message is shown. The reload
        /// refreshes BillOld but not the controls, so the screen keeps what it showed.
        /// </summary>
        private void Sub_EditBill()
        {
            string sError = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sError))
            {
                MessageBox.Show("此单据有错误！","提示");
            }
            else if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改","提示");
            }
            else if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改","提示");
            }
            else if (!DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld.omodel.HMaker, ref sError))
            {
                MessageBox.Show("当前操作员与制单人不一致，不允许修改！","提示");
            }
            else
            {
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Modify;
                Sub_OperStatus();
                txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
                // The bill number is locked while modifying. Sub_AddBill and Sub_CopyBill unlock
                // it again.
                txtHBillNo.Enabled = false;
            }
        }
        /// <summary>
        /// Deletes the bill after the same four checks as Sub_EditBill, using the delete helper,
        /// and only once the user confirms with OK.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sError = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sError))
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
            else if (!DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld.omodel.HMaker, ref sError))
            {
                MessageBox.Show("当前操作员与制单人不一致，不允许删除！", "提示");
            }
            else if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // BillOld is emptied, so Sub_Next searches from the number still shown in
                    // txtHBillNo. If no next bill exists HInterID stays 0 and Sub_Prev is tried.
                    // If neither finds one the form is cleared. In every case the form ends in
                    // Browsing.
                    BillOld = new DAL.ClsKf_MoveStockBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browsing;
                    Sub_OperStatus();
                }
            }
        }
        /// <summary>
        /// Saves grdMain's column widths under the form's Name. FormClosing makes the same call.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }
        /// <summary>
        /// Row insertion and deletion go through oSumGrid, so the helper works on grdMain and its
        /// footer together.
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
        /// Restores default column widths for grdMain under the form's Name, the same key that
        /// bclk_Click and FormClosing save to.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }
        /// <summary>
        /// Discarding applies only in Add or Modify. After OK it starts a fresh bill with
        /// Sub_AddBill rather than reloading the bill being modified, and in Browsing it does
        /// nothing.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Modify)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_AddBill();
                }
            }
        }
        /// <summary>
        /// Draws a gray one-pixel underline under each of the ten audit labels in panel2, from each
        /// label's left edge to its right edge at its bottom. It draws on panel2 through
        /// CreateGraphics whenever the form paints.
        /// </summary>
        private void Kf_MoveStockBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g;
            Pen oPen;
            g = panel2.CreateGraphics();
            oPen = new Pen(Color.Gray);
            oPen.Width = 1;

            g.DrawLine(oPen, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(oPen, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));

            g.DrawLine(oPen, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(oPen, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));

            g.DrawLine(oPen, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(oPen, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));

            g.DrawLine(oPen, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(oPen, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));

            g.DrawLine(oPen, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(oPen, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Wires the two sum helpers to their grids and footers. Sub_AddBill, Sub_ShowBill and the
        /// grid events all go through these helpers when they refresh totals.
        /// </summary>
        private void Kf_MoveStockBill_Load(object sender, EventArgs e)
        {
            // NoCol is the sequence column of both grids. The sum helpers keep their footer
            // grids in line with the main grids.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;
            oSumGrid_Sub.NoCol = SecHSnoCol;
            oSumGrid_Sub.ogrdMain = grdSub;
            oSumGrid_Sub.oGridsum = grdSumSub;
            // Both the window title and the caption label take ModCaption, replacing the designer
            // texts.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// Navigation sets Browsing before searching. First and Last start from an empty BillOld,
        /// while Prev and Next keep BillOld and search relative to the number in txtHBillNo. Only
        /// First falls back to Add when nothing is found.
        /// </summary>
        private void Sub_First()
        {
			BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browsing;
            BillOld = new DAL.ClsKf_MoveStockBill();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        /// <summary>
        /// When no previous bill is found nothing is reloaded and Sub_OperStatus is not called. The
        /// toolbar keeps its state although BillStatus is already Browsing.
        /// </summary>
        private void Sub_Prev()
        {
			BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browsing;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Same as Sub_Prev, but searching forward from the number shown in txtHBillNo.
        /// Sub_DeleteBill calls it first after a delete.
        /// </summary>
        private void Sub_Next()
        {
			BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browsing;
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Unlike Sub_First, finding no bill leaves the form as it was instead of starting a new
        /// bill.
        /// </summary>
        private void Sub_Last()
        {
			BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browsing;
            BillOld = new DAL.ClsKf_MoveStockBill();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        /// <summary>
        /// Checking needs the check right, then Fun_AllowCheckBill on BillOld as last loaded, then
        /// CheckKF with 1, then CheckBill. The first failure shows its message and stops. On
        /// success the bill is reloaded so the checker labels, and with them Sub_OperStatus, show
        /// the checked state.
        /// </summary>
        private void Sub_CheckBill()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许审核", "提示");
            }
            else if (!BillOld.CheckKF(BillOld.omodel.HInterID, 1, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
            else if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
                
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Unchecking uses the same right as checking. Fun_AllowAbandonCheckBill receives the
        /// stored checker name, and CheckKF is called with 9 here where checking passes 1.
        /// AbandonCheck runs only after both pass, and the bill reloads on success.
        /// </summary>
        private void Sub_AbandonCheck()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref sError))
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
            }
            else if (!BillOld.CheckKF(BillOld.omodel.HInterID, 9, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
            else if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Closing uses the close right and Fun_AllowCloseBill. On success the reload shows the
        /// close labels, and Sub_OperStatus then shows the Closed picture and disables check and
        /// uncheck.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!Pub_Class.ClsPub.Security_Log (ModRightNameClose , 1, true, Pub_Class.ClsPub.CurUserName ))
            {
                return;
            }
            string sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许关闭", "提示");
            }
            else if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Reopens a closed bill under the same close right, through Fun_AllowCancelBill and
        /// CancelClose. On success the bill reloads.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许恢复", "提示");
            }
            else if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }
        /// <summary>
        /// Voiding uses the delete right and Fun_AllowCancelltionBill. On success the reload fills
        /// the voider label, and Sub_OperStatus then locks the toolbar with the Deleted picture.
        /// </summary>
        private void Sub_Cancelltion()
        {
            
            if (!Pub_Class.ClsPub.Security_Log (ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName ))
            {
                return;
            }
            string sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许作废", "提示");
            }
            else if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
            
        }
        /// <summary>
        /// Undoes a void under the delete right, through Fun_AllowAbandonCancelltionBill and
        /// AbandonCancelltion. On success the bill reloads.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            string sError = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许恢复正常", "提示");
            }
            else if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
            }
        }

        /// <summary>
        /// The toolbar handlers below only forward to the Sub_ methods above. The items in the qt
        /// drop-down call the same methods.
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
        /// Closing runs Kf_MoveStockBill_FormClosing, which saves the grid column widths.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Enabling gbUp covers every visible header field at once. The grid background switches
        /// between the shared edit and view colours.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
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
        /// Copying keeps the header and lines on screen but switches to Add, so the next save goes
        /// through AddBill and stores a new bill. A new number is generated and the audit labels
        /// are reset. Link and close columns are blanked so the copy carries no source data.
        /// </summary>
        private void Sub_CopyBill()
        {

			BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

			// CreateBillCode is given BillNew's BillType. Any message from it lands in the shared
			// sExeReturnInfo.
			txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, false);

            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            txtHMakeDate.Text = "";
            txtHChecker.Text = "";
            txtHCloseDate.Text = "";
            txtHCloseMan.Text = "";
            txtHCloseDate.Text = "";
            txtHDeleteMan.Text = "";
            txtHDeleteDate.Text = "";
            txtHUpDater.Text = "";
            txtHUpDateDate.Text = "";
            // Blanks the block of cells from row 0, column HPOOrderEntryIDCol (33) to the last
            // row, column HCloseTypeCol (47), which covers order, source, relation and close data.
            DBUtility.Xt_BaseBillFun.SetDataGrid(grdMain, 0, HPOOrderEntryIDCol, grdMain.Rows.Count - 1, HCloseTypeCol, "");
        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }
        /// <summary>
        /// Disabling the timer first makes this run once. Any BillStatus other than Browsing starts
        /// a new bill and refreshes its footer. Browsing shows the bill named by BillOld's
        /// HInterID.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            Sub_ControlLocation();
			if (BillStatus != Pub_Class.ClsPub.Enum_BillStatus.Browsing)
            {
                Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
            else
            {
                Sub_ShowBill();
            }
        }

        /// <summary>
        /// BillStatus is set to Add, then grdMain's column widths are saved under the form's Name,
        /// the same call as bclk_Click.
        /// </summary>
        private void Kf_MoveStockBill_FormClosing(object sender, FormClosingEventArgs e)
        {
	
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, Name);
        }

        /// <summary>
        /// Both bill objects are replaced, then Sub_OperStatus enables the header for Add, then
        /// Sub_ClearBill blanks it. The new number is written after the clear, so the clear does
        /// not remove it.
        /// </summary>
        private void Sub_AddBill()
        {
            BillNew = new DAL.ClsKf_MoveStockBill();
            BillOld = new DAL.ClsKf_MoveStockBill();

			BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Sub_OperStatus();

            Sub_ClearBill();

			// The generated number is only a proposal. Sub_AllowSave still checks it for
			// duplicates before saving.
			txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, false);

            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }


        /// <summary>
        /// Maps BillStatus onto the toolbar, header and grid. In Browsing the state comes from the
        /// footer labels, so Sub_ShowBill must have filled them first. Add and Modify enable row
        /// editing, save and abandon, and disable navigation, print preview and checking.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
				case Pub_Class.ClsPub.Enum_BillStatus.Browsing:
                    {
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
                        // No checker allows checking. A checker without a closer allows unchecking
                        // with the Checked picture. A checker with a closer locks check and
                        // uncheck with the Closed picture.
                        if (txtHChecker.Text.Trim () == "")
                        {
                            sh.Enabled = true;
                            qsh.Enabled = false;
                            xg.Enabled = true;
                            sc.Enabled = true;
                            pic1.Visible = false;
                            pic1.Image = null;
                        }
                        else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim () != "")
                        {
                            sh.Enabled = false;
                            qsh.Enabled = true;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            // Stamp images are loaded with Image.FromFile from the Pic folder
                            // under AppPath each time this branch runs. A missing file makes
                            // FromFile throw.
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                        }
                        else
                        {
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");

                        }
                        // The voider test runs after the checker branch, so for a voided bill its
                        // settings replace the ones above.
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
                            pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                        }

                        // Browsing always disables header editing and grid editing, whatever the
                        // checker state.
                        Sub_LrtextStatus(false);
                        grdStatus = false;
                    } break;
				// Add and Modify set the same buttons. They differ only in how Sub_SaveBill stores
				// the bill.
				case Pub_Class.ClsPub.Enum_BillStatus.Add:
                    {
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
                    } break;
				case Pub_Class.ClsPub.Enum_BillStatus.Modify:
                    {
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
                    } break;
            }

        }

        /// <summary>
        /// Validates in order and stops at the first failure with a message, focusing the field
        /// where there is one. Department, keeper and HSecManagerID need non-zero Tag IDs, the
        /// number must be non-empty and not already used, and at least one row needs a material.
        /// Units, warehouses and quantities are checked per line in Sub_SaveBill.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (Pub_Class.ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                txtHDeptID.Focus();
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                txtHKeeperID.Focus();
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("验收员没有选择！", "提示");
                txtHSecManagerID.Focus();
                return false;
            }


            if (Pub_Class.ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }
            // The duplicate test receives the trimmed number together with BillStatus and
            // BillOld's HInterID.
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus,BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            // One row with a material is enough; the loop stops at the first one found.
            Boolean bRowExist = false;
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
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
        /// <summary>
        /// Builds BillNew from the controls and writes it. Validation runs before anything is read.
        /// Any line-level failure returns false before storage is touched, and the form stays in
        /// its edit mode.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsKf_MoveStockBillSub oDetailNew = new Model.ClsKf_MoveStockBillSub();
            BillNew = new DAL.ClsKf_MoveStockBill();
            lblCaption.Focus();

            if (!Sub_AllowSave())
            {
                return false;
            }
			// HInterID comes from BillOld only in Modify or Copy. In Add it keeps the new object's
			// value, and after AddBill it is copied back from BillNew to BillOld.
			if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Modify)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
			else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Copy)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            int iLoop;
            Boolean bResult;
            string sError = "";
            int iYear = 0;
            int iPeriod = 0;
            // The accounting year and period come from the bill date. A date the helper refuses
            // stops the save with its message.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sError))
            {
                MessageBox.Show(sError, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();

            // Header IDs are parsed from the Tags, so a field showing a name whose Tag is "0"
            // saves as 0.
            BillNew.omodel.HWHID = Pub_Class.ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HSCWHID = Pub_Class.ClsPub.isLong(txtHSCWHID.Tag);

            BillNew.omodel.HEmpID = Pub_Class.ClsPub.isLong(txtHEmpID.Tag);


            BillNew.omodel.HManagerID = Pub_Class.ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HSecManagerID = Pub_Class.ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = Pub_Class.ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = Pub_Class.ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HExplanation = Pub_Class.ClsPub.isStrNull(txtHExplanation.Text);

            BillNew.omodel.HSupID = Pub_Class.ClsPub.isLong(txtHCusID.Tag);

            BillNew.omodel.HAddress = Pub_Class.ClsPub.isStrNull(txtHAddress.Text);
            BillNew.omodel.HLinkPhone = Pub_Class.ClsPub.isStrNull(txtHLinkPhone.Text);
            BillNew.omodel.HLinkMan = Pub_Class.ClsPub.isStrNull(txtHLinkMan.Text);
            BillNew.omodel.HConveyCompID = Pub_Class.ClsPub.isLong(txtHConveyCompID.Tag);
            BillNew.omodel.HConveyTypeID = Pub_Class.ClsPub.isLong(txtHConveyTypeID.Tag);
            BillNew.omodel.HConveyMoney = Pub_Class.ClsPub.isDoule(txtHConveyMoney.Text);

            // HRedBlueFlag is saved as false every time, whatever the redblue button shows.
            BillNew.omodel.HRedBlueFlag = false;
            BillNew.DetailColl = new List<Model.ClsKf_MoveStockBillSub>();
            // Only rows with a non-zero material become lines. HEntryID is the grid index plus
            // one, so filled rows 0, 1 and 3 become entries 1, 2 and 4. A missing unit, a missing
            // warehouse on either side, or a quantity not above zero aborts the whole save and
            // names the 1-based row.
            for (iLoop = 0; iLoop <= grdMain.RowCount - 1; iLoop++)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HMaterIDCol].Value) != 0)
                {
                    Model.ClsKf_MoveStockBillSub oDetailNew1 = new Model.ClsKf_MoveStockBillSub();
                    oDetailNew1.HEntryID = iLoop+1;
                    oDetailNew1.HRemark = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iLoop].Cells[HRemarkCol].Value);
                    oDetailNew1.HSourceInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HSourceInterIDCol].Value);
                    oDetailNew1.HSourceEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HSourceEntryIDCol].Value);
                    oDetailNew1.HSourceBillType = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iLoop].Cells[HSourceBillTypeCol].Value);
                    oDetailNew1.HSourceBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iLoop].Cells[HSourceBillNoCol].Value);
                    oDetailNew1.HRelationQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[iLoop].Cells[HRelationQtyCol].Value);
                    oDetailNew1.HRelationMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[iLoop].Cells[HRelationMoneyCol].Value);
                    oDetailNew1.HCloseMan = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iLoop].Cells[HCloseManCol].Value);
                    oDetailNew1.HEntryCloseDate = Pub_Class.ClsPub.isDate(grdMain.Rows[iLoop].Cells[HEntryCloseDateCol].Value);
                    oDetailNew1.HCloseType = Pub_Class.ClsPub.isBool(grdMain.Rows[iLoop].Cells[HCloseTypeCol].Value);
                    oDetailNew1.HMaterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HMaterIDCol].Value);
                    oDetailNew1.HPropertyID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HPropertyIDCol].Value);
                    oDetailNew1.HSecUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HSecUnitIDCol].Value);
                    oDetailNew1.HSecUnitRate = Pub_Class.ClsPub.isSingle(grdMain.Rows[iLoop].Cells[HSecUnitRateCol].Value);
                    oDetailNew1.HUnitID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HUnitIDCol].Value);
                    if (oDetailNew1.HUnitID == 0)
                    {
                        MessageBox.Show("第"+ Pub_Class.ClsPub.isStrNull((iLoop + 1)) + "行，计量单位没有选择");
                        return false;
                    }
                    oDetailNew1.HQtyMust = Pub_Class.ClsPub.isDoule(grdMain.Rows[iLoop].Cells[HQtyMustCol].Value);
                    oDetailNew1.HQty = Pub_Class.ClsPub.isDoule(grdMain.Rows[iLoop].Cells[HQtyCol].Value);
                    // Zero or negative quantities stop the save. Price and money are taken as the
                    // grid shows them, with no recalculation here.
                    if (oDetailNew1.HQty <=0 )
                    {
                        MessageBox.Show("第" + Pub_Class.ClsPub.isStrNull((iLoop + 1)) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    oDetailNew1.HPrice = Pub_Class.ClsPub.isDoule(grdMain.Rows[iLoop].Cells[HPriceCol].Value);
                    oDetailNew1.HMoney = Pub_Class.ClsPub.isDoule(grdMain.Rows[iLoop].Cells[HMoneyCol].Value);
                    oDetailNew1.HWHID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HWHIDCol].Value);
                    if (oDetailNew1.HWHID == 0)
                    {
                        MessageBox.Show("第" + Pub_Class.ClsPub.isStrNull((iLoop + 1)) + "行，调入仓库不能为空");
                        return false;
                    }
                    oDetailNew1.HSCWHID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HSCWHIDCol].Value);
                    if (oDetailNew1.HSCWHID == 0)
                    {
                        MessageBox.Show("第" + Pub_Class.ClsPub.isStrNull((iLoop + 1)) + "行，调出仓库不能为空");
                        return false;
                    }
                    oDetailNew1.HSPID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HSPIDCol].Value);
                    oDetailNew1.HSCSPID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HSCSPIDCol].Value);
                    oDetailNew1.HBatchNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iLoop].Cells[HBatchNoCol].Value);

                    oDetailNew1.HPOOrderInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HPOOrderInterIDCol].Value);
                    oDetailNew1.HPOOrderEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HPOOrderEntryIDCol].Value);
                    oDetailNew1.HPOOrderBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iLoop].Cells[HPOOrderBillNoCol].Value);
                    oDetailNew1.HSeOrderInterID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HSeOrderInterIDCol].Value);
                    oDetailNew1.HSeOrderEntryID = Pub_Class.ClsPub.isLong(grdMain.Rows[iLoop].Cells[HSeOrderEntryIDCol].Value);
                    oDetailNew1.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(grdMain.Rows[iLoop].Cells[HSeOrderBillNoCol].Value);

					BillNew.DetailColl.Add(oDetailNew1);
                }
            }
            // Only Add calls AddBill. Modify and Copy both go to ModifyBill with the HInterID set
            // earlier.
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                bResult = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                bResult = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            if (bResult)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After a successful save the form returns to Browsing and reloads from storage,
                // so the screen shows what was written, including any values the DAL set.
                if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browsing;

                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;

                    Sub_ShowBill();
                }
                else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Modify)
                {
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browsing;
                    Sub_ShowBill();
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return false;
            }

        }
        /// <summary>
        /// Lays out grdMain's 56 columns. Visible columns get header text, and IDs, stock places,
        /// order, source and close data are hidden. The last two strings are comma-joined column
        /// indexes handed to initGridLast with oSumGrid.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 56;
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
            grdMain.Columns[HQtyMustCol].HeaderText = "应发数量";
            grdMain.Columns[HQtyCol].HeaderText = "实发数量";
            grdMain.Columns[HPriceCol].HeaderText = "单价";
            grdMain.Columns[HMoneyCol].HeaderText = "金额";
            grdMain.Columns[HWHNumberCol].HeaderText = "调入仓库代码";
            grdMain.Columns[HWHNameCol].HeaderText = "调入仓库名称";
            grdMain.Columns[HSCWHNumberCol].HeaderText = "调出仓库代码";
            grdMain.Columns[HSCWHNameCol].HeaderText = "调出仓库名称";
            grdMain.Columns[HSPNumberCol].HeaderText = "调入仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "调入仓位名称";
            grdMain.Columns[HSCSPNumberCol].HeaderText = "调出仓位代码";
            grdMain.Columns[HSCSPNameCol].HeaderText = "调出仓位名称";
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

            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HBatchNoCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            grdMain.Columns[HSCSPIDCol].Visible = false;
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
            grdMain.Columns[HSCWHIDCol].Visible = false;
            grdMain.Columns[HSPNumberCol].Visible = false;
            grdMain.Columns[HSPNameCol].Visible = false;
            grdMain.Columns[HSCSPNumberCol].Visible = false;
            grdMain.Columns[HSCSPNameCol].Visible = false;
            grdMain.Columns[HPOOrderInterIDCol].Visible = false;
            grdMain.Columns[HPOOrderEntryIDCol].Visible = false;
            grdMain.Columns[HPOOrderBillNoCol].Visible = false;
            grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            grdMain.Columns[HSeOrderBillNoCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;
            grdMain.Columns[HSCSPGroupIDCol].Visible = false;
            grdMain.Columns[HSPGroupIDCol].Visible = false;
            grdMain.Columns[HSCSPGroupNameCol].Visible = false;
            grdMain.Columns[HSPGroupNameCol].Visible = false;


            // Adding a short to a string produces its digits, so this yields
            // "17,3,7,9,11,14,18,19,21,27,24,30,32".
            string sHideCol = HQtyCol + "," + HMaterNumberCol + "," + HPropertyNumberCol + "," + HSecUnitNumberCol + "," + HSecUnitRateCol + "," +
                             HUnitNumberCol + "," + HPriceCol + "," + HMoneyCol + "," + HWHNumberCol + "," + HSCWHNumberCol + "," +
                             HSPNumberCol + "," + HSCSPNumberCol + "," + HRemarkCol;
            // Evaluates to "17,16,19", the quantity, required-quantity and money columns totalled
            // in grdSum.
            string sSummaryCol = HQtyCol + "," + HQtyMustCol + "," + HMoneyCol;
            DBUtility.Xt_BaseBillFun.initGridLast(sHideCol, sSummaryCol, oSumGrid);
        }
        /// <summary>
        /// Lays out grdSub with the same helpers under a separate key, this.Name plus "1". Only
        /// SecHQtyCol ("7") is summed and sHideCol is empty.
        /// </summary>
        private void initGrid_Sub()
        {
            grdSub.ColumnCount = 19;

            // The key differs from grdMain's so that the two grids pass different names to
            // initGridFst.
            DBUtility.Xt_BaseBillFun.initGridFst(grdSub, this.Name+"1");
            grdSub.ReadOnly = true;

            grdSub.Columns[SecHMaterNumberCol].HeaderText = "物料代码";
            grdSub.Columns[SecHMaterNameCol].HeaderText = "物料名称";
            grdSub.Columns[SecHMaterModelCol].HeaderText = "规格型号";
            grdSub.Columns[SecHBarCodeCol].HeaderText = "条码";
            grdSub.Columns[SecHQtyCol].HeaderText = "数量";
            grdSub.Columns[SecHScWhNumberCol].HeaderText = "调出仓库代码";
            grdSub.Columns[SecHScWhNameCol].HeaderText = "调出仓库名称";
            grdSub.Columns[SecHWhNumberCol].HeaderText = "调入仓库代码";
            grdSub.Columns[SecHWhNameCol].HeaderText = "调入仓库名称";
            grdSub.Columns[SecHSnoCol].HeaderText = "序号";
            grdSub.Columns[SecHSourceInterIDCol].HeaderText = "源单主内码";
            grdSub.Columns[SecHSourceBillNoCol].HeaderText = "源单单号";
            grdSub.Columns[SecHSourceEntryIDCol].HeaderText = "源单子内码";
            grdSub.Columns[SecHSourceBillTypeCol].HeaderText = "源单类型";

            grdSub.Columns[SecHTagCol].Visible = false;
            grdSub.Columns[SecHMaterIDCol].Visible = false;
            grdSub.Columns[SecHScWhIDCol].Visible = false;
            grdSub.Columns[SecHWhIDCol].Visible = false;
            grdSub.Columns[SecHSourceInterIDCol].Visible = false;
            grdSub.Columns[SecHSourceEntryIDCol].Visible = false;
            grdSub.Columns[SecHSourceBillNoCol].Visible = false;
            grdSub.Columns[SecHSourceBillTypeCol].Visible = false;

            string sHideCol = "";
            string sSummaryCol = SecHQtyCol.ToString();
            DBUtility.Xt_BaseBillFun.initGridLast(sHideCol, sSummaryCol, oSumGrid_Sub);
        }
        /// <summary>
        /// Skips rows without a material and otherwise hands the row, the edited column and the
        /// quantity, price and money columns to the shared line calculation.
        /// </summary>
        public void Sub_RowCount(int sRow, int sCol)
        {
            if (IsNullRow(sRow)) return;

            BLL.ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);
        }
        /// <summary>
        /// Recalculates every row that has a material, passing HQtyCol as the changed column each
        /// time.
        /// </summary>
        public void ReCountAllRow()
        {
            for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                if (!IsNullRow(i))
                {
                    Sub_RowCount(i, HQtyCol);
                }
            }
        }
        /// <summary>
        /// Reports whether the cell held in oCell passes. Every column except the two that return
        /// false clears EditStatus and passes.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int sRow;
            int sCol;

            sRow = oCell.Row;
            sCol = oCell.Col;
            // The material number and unit name columns return false before EditStatus is
            // cleared.
            switch (sCol)
            {
                case HMaterNumberCol:
                    {
                        return false;
                    }
                case HUnitNameCol:
                    {
                        return false;
                    }

            }
            oSumGrid.EditStatus = false;
            return true;
        }
        private bool CheckGridRow(int Row)
        {
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            int sRow = 0;

            return true;
        }

        /// <summary>
        /// Handles keys typed in a grdMain cell editor, and only while grdStatus allows editing.
        /// F7, as numbered by Enum_GridKey, opens a picker for the column under the cursor and
        /// writes ID, number and name into the row. The number is then copied into the editor, so
        /// ending the edit keeps it. SF6 is accepted and does nothing.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Property_View oProperty = new DAL.ClsIF_Property_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_Warehouse_View oWh = new DAL.ClsIF_Warehouse_View();
            DAL.ClsIF_StockPlace_View OSp = new DAL.ClsIF_StockPlace_View();
            if (!grdStatus)
            {
                return;
            }
            // EditStatus is raised before the key is examined, so it is set even for keys that do
            // nothing here.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
				case (int)Pub_Class.ClsPub_Gird.Enum_GridKey.GridF7:
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // Picking a material sets the quantity to 1 and fills both warehouse
                            // triples from the header warehouses through SetGridWarehouse_IF. The
                            // line is then recalculated from the quantity.
                            BLL.ClsBaseSelect_InterFace.SetGridByMater(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol,HMaterModelCol,HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            BLL.ClsPub_BLL.SetGridWarehouse_IF(Pub_Class.ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                            BLL.ClsPub_BLL.SetGridWarehouse_IF(Pub_Class.ClsPub.isLong(txtHSCWHID.Tag), grdMain, HMaterIDCol, sRow, HSCWHIDCol, HSCWHNameCol, HSCWHNumberCol);
                            Sub_RowCount(sRow, HQtyCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HPropertyNumberCol:
                            oProperty.WherePart = "";
                            if (oProperty.RefreshView())
                            {
                                // Cancelling the picker clears the ID, number and name together so
                                // they stay consistent.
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
                            oUnit.WherePart = "";
                            if (oUnit.RefreshView())
                            {
                                // The secondary unit ID is cleared along with the number and name
                                // when nothing is picked.
                                grdMain.Rows[sRow].Cells[HSecUnitIDCol].Value = oUnit.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value = oUnit.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSecUnitNameCol].Value = oUnit.oModel.HName;
                                EditingControl.Text = oUnit.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSecUnitIDCol].Value =0;
                                grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSecUnitNameCol].Value = "";
                            }
                            break;
                        case HUnitNumberCol:
                            // Saving requires the unit ID to be non-zero.
                            BLL.ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);

                            break;
                        case HWHNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByWarehouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSCWHNumberCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByWarehouse(grdMain, sRow, HSCWHIDCol, HSCWHNumberCol, HSCWHNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSCWHNumberCol].Value);
                            break;
                        // Stock places are offered within the warehouse in HWHIDCol. If the helper
                        // reports an error it is shown and the method returns, leaving the editor
                        // text as typed.
                        case HSPNumberCol:
                            string sError = "";
                            BLL.ClsBaseSelect_InterFace.SetGridByStockPlaceByWh(grdMain, sRow, HWHIDCol, HSPIDCol, HSPNumberCol, HSPNameCol, HSPGroupIDCol,HSPGroupNameCol, ref sError);
                            if (sError.Trim() != "")
                            {
                                MessageBox.Show(sError);
                                return;
                            }
                            
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                            break;
                        // Same lookup for the other side, using the warehouse in HSCWHIDCol and
                        // the HSCSP columns.
                        case HSCSPNumberCol:
                            string sError1 = "";
                           BLL.ClsBaseSelect_InterFace.SetGridByStockPlaceByWh(grdMain, sRow, HSCWHIDCol, HSCSPIDCol, HSCSPNumberCol, HSCSPNameCol,  HSCSPGroupIDCol,  HSCSPGroupNameCol, ref sError1);
                            if (sError1.Trim() != "")
                            {
                                MessageBox.Show(sError1);
                                return;
                            }
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value);
                            break;
                    }
                    break;

				case (int)Pub_Class.ClsPub_Gird.Enum_GridKey.SF6:
                    break;
            }
        }
        /// <summary>
        /// An empty row is one whose material ID cell is empty or zero, as judged by the shared
        /// helper.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return DBUtility.Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        /// <summary>
        /// A true result from AllowEdit cancels the edit. AllowEdit receives grdStatus, oSumGrid
        /// and the column being entered.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int Col = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, Col))
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Scrolling moves grdMain's columns, so the footer is realigned and the helper updates its
        /// current-row display.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        /// <summary>
        /// Refreshes the footer, recalculates the edited line, then unhooks the editor's KeyDown.
        /// DataGridView reuses its editing control, so without the unhook the next
        /// EditingControlShowing would add a second handler to the same control.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_RowCount(e.RowIndex, e.ColumnIndex);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
        }
        /// <summary>
        /// Runs only while editing is allowed. It refreshes the footer and runs the row check for
        /// the cell the sum helper recorded as OldCell.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (!grdStatus)
            {
                return;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }



        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Hooks KeyDown on text-box editors only. The handler stays attached until CellEndEdit
        /// removes it.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);

                }
            }
        }
        /// <summary>
        /// Forwards the raw key value, which Sub_GridKey compares with the Enum_GridKey codes,
        /// together with the current row and column.
        /// </summary>
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);

        }

        /// <summary>
        /// Preview: the template dialog returns a file path in sOpenTmp when OKTag is OK. A fresh
        /// report is built from that file and previewed. Cancelling builds no report.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // Each call creates a new GridppReport, so handlers on an earlier report object are
            // not carried over. FetchRecord supplies the detail rows and BeforePostRecord fills
            // header fields.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// Header values are copied as text from the controls when the report runs. Lookup fields
        /// therefore print the displayed names rather than IDs, and the date uses the short date
        /// format.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToShortDateString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("验收人").AsString = txtHSecManagerID.Text;
            Report.FieldByName("保管员").AsString = txtHKeeperID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
            Report.FieldByName("运输方式").AsString = txtHConveyTypeID.Text;
            Report.FieldByName("运费").AsString = txtHConveyMoney.Text;
            Report.FieldByName("客户").AsString = txtHCusID.Text;
            Report.FieldByName("联系人").AsString = txtHLinkMan.Text;
            Report.FieldByName("电话").AsString = txtHLinkPhone.Text;
            Report.FieldByName("地址").AsString = txtHAddress.Text;

            Report.FieldByName("审核人").AsString = txtHChecker.Text;
            Report.FieldByName("制单人").AsString = txtHMaker.Text;
            Report.FieldByName("审核日期").AsString = txtHCheckDate.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            DataTable TMP = new DataTable();
            // Lines are passed to the report from grdMain, keyed on the material ID column.
            BLL.Utility.FillRecordToReport(Report, grdMain, TMP, HMaterIDCol);
        }

        
        /// <summary>
        /// Opens the template dialog for maintaining templates. Its result is not used, and nothing
        /// is printed.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
        }
        /// <summary>
        /// Same flow as preview, but it sends the report to the printer with Print(true).
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.Print(true);
            }
        }


        /// <summary>
        /// Only one source type, matched by exact combo text, triggers a lookup. The selection view
        /// is refreshed with an extra condition that compares two of its quantity columns, and the
        /// chosen rows go to FillSelectData.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbSourceBillType1.Text.Trim () == "产品入库单")
            {
                DAL.Cls_S_IF_ProductInBill oBillView = new DAL.Cls_S_IF_ProductInBill();
                string sSql_Summarize = " And 实收数量>出库数量 ";
                if (oBillView.Refresh(sSql_Summarize))
                {
                    FillSelectData(oBillView.oBillSelectColl);
                }
            }
        }
        /// <summary>
        /// Replaces the whole grid with rows chosen in a selection view. Both grids are laid out
        /// again first. Each recognised selection adds one row and fills it at iRow, its position
        /// in the list. Types "1202" and "JSKC" are handled, and other types add no row.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet oDataSet1;
            SQLHelper.ClsCN clsCN = new SQLHelper.ClsCN();
            // Changelock is held for the whole fill and released just before the single footer
            // refresh at the end.
            oSumGrid.Changelock = true;
            initGrid();
            initGrid_Sub();
            int iRow = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                iRow = iRow + 1;
                if (oSelect.BillType == "1202" )
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    // Each selection runs its own query on the source view by main and sub ID.
                    // Sub_WriteInForm reads only the first row of the result.
                    oDataSet1 = clsCN.RunProcReturn("select * from h_v_IF_ProductInBillList where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_IF_ProductInBillList");
                    Sub_WriteInForm(oDataSet1.Tables[0], iRow);
                    Application.DoEvents();
                }
                if (oSelect.BillType == "JSKC")
                {
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    // Stock rows are matched on material, warehouse, stock place and batch. Single
                    // quotes in the batch are doubled, and a null batch becomes an empty string.
                    oDataSet1 = clsCN.RunProcReturn("select * from h_v_KF_ICInventoryList where hmaterid=" + oSelect.BillMainID.ToString() + " and hwhid=" + oSelect.BillSubID.ToString() + " and hspid=" + oSelect.SPID.ToString() + " and 批次='" + (oSelect.BatchNo ?? "").Replace("'", "''") + "'", "h_v_KF_ICInventoryList");
                    Sub_WriteInForm_KC(oDataSet1.Tables[0], iRow);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Copies one source line into grid row i. The source warehouse goes into the HSCWH triple,
        /// source IDs and number go into the hidden source columns, and the line is recalculated
        /// from quantity. Every call overwrites the header remark, so the last selected row's
        /// remark is what remains.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable,int i)
        {
            txtHRemark.Text = oTable.Rows[0][ "表头备注"].ToString () ;
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();

            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HSCWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HSCWHNumberCol].Value = oTable.Rows[0]["收料仓库代码"].ToString();
            grdMain.Rows[i].Cells[HSCWHNameCol].Value = oTable.Rows[0]["收料仓库"].ToString();

            grdMain.Rows[i].Cells[HPriceCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["单价"].ToString());

            // Both quantity columns start from the difference of the view's two quantity columns,
            // and a value that is not a number counts as 0 in isDoule. For example, 100 less 30
            // gives 70 in each.
            grdMain.Rows[i].Cells[HQtyMustCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["实收数量"].ToString()) - Pub_Class.ClsPub.isDoule(oTable.Rows[0]["出库数量"].ToString());

            grdMain.Rows[i].Cells[HQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["实收数量"].ToString()) - Pub_Class.ClsPub.isDoule(oTable.Rows[0]["出库数量"].ToString());
            
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["表体备注"].ToString();


            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();

            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            Sub_RowCount(i, HQtyCol);



        }
        /// <summary>
        /// Fills a row from a stock-balance row. Material, unit, warehouse (into the HSCWH triple)
        /// and batch are copied, and both quantities take the stock amount. No price, remark or
        /// source columns are written here.
        /// </summary>
        private void Sub_WriteInForm_KC(DataTable oTable, int i)
        {
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["hmaterid"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();

            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HSCWHIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HSCWHNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HSCWHNameCol].Value = oTable.Rows[0]["仓库名称"].ToString();

            // isDoule is called with a second argument of 2 for both quantity cells.
            grdMain.Rows[i].Cells[HQtyMustCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["即时库存"],2);

            grdMain.Rows[i].Cells[HQtyCol].Value =  Pub_Class.ClsPub.isDoule(oTable.Rows[0]["即时库存"],2); 


            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();

            Sub_RowCount(i, HQtyCol);



        }
        /// <summary>
        /// After the header warehouse is picked, its ID is passed to SetGridWarehouse_IF with
        /// grdMain's HWH columns and the material column. This overload has no row index, unlike
        /// the one used after an F7 material pick.
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByWarehouse(txtHWHID);
            BLL.ClsPub_BLL.SetGridWarehouse_IF(Pub_Class.ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);

        }
        /// <summary>
        /// The TextChanged handlers on the header lookup boxes each pass their box to
        /// ClsPub_BLL.Sub_ClearText.
        /// </summary>
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHWHID);
        }



        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHEmpID);
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHEmpID);
        }

        /// <summary>
        /// The employee pickers for manager, HSecManagerID and keeper use the same SetTextByEmp
        /// call, each writing name and ID into its own box.
        /// </summary>
        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHManagerID);
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByDept(txtHDeptID);
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHManagerID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByEmp(txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHKeeperID);
        }

        /// <summary>
        /// Mirrors cmdHWHID_Click for the HSCWH side: pick the header warehouse, then pass its ID
        /// to the grid's HSCWH columns.
        /// </summary>
        private void cmdHSCWHID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect_InterFace.SetTextByWarehouse(txtHSCWHID);
            BLL.ClsPub_BLL.SetGridWarehouse_IF(Pub_Class.ClsPub.isLong(txtHSCWHID.Tag), grdMain, HMaterIDCol, HSCWHIDCol, HSCWHNameCol, HSCWHNumberCol);
        }

        private void txtHSCWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHSCWHID);
        }

        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide frm = new BLL.Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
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

        /// <summary>
        /// Lets the user choose hidden columns for grdMain under this form's Name, then applies the
        /// stored choice through HideGridView with AppPath.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide frm = new BLL.Gy_GridView_Hide();
            frm.KeyItem = this.Name;
            frm.oGrd = grdMain;
            frm.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// Acts only in Add or Modify. Cancel flips redblue.Checked back, undoing the flip made in
        /// redblue_Click. In Browsing nothing here runs, so the flip stays.
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            if ((BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add) || (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Modify))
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
                {
                    // OK refills the source-type combo with the same two entries for either state,
                    // selects the first, and restarts with an empty bill.
                    cmbSourceBillType1.Items.Clear();
                    if (redblue.Checked == false)
                    {
                        cmbSourceBillType1.Items.Add("产品入库单");
                        cmbSourceBillType1.Items.Add("手工录入");

                        cmbSourceBillType1.SelectedIndex = 0;
                    }
                    else if (redblue.Checked == true)
                    {
                        cmbSourceBillType1.Items.Add("产品入库单");
                        cmbSourceBillType1.Items.Add("手工录入");
                        cmbSourceBillType1.SelectedIndex = 0;
                    }
                    Sub_AddBill();
                }
            }
          
        }

        /// <summary>
        /// The button state is toggled before Sub_ChangeSourceBill runs, and that method may toggle
        /// it back.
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
        /// Opens a stock selection view and loads its chosen rows through FillSelectData, which
        /// replaces the current lines.
        /// </summary>
        private void kc_Click(object sender, EventArgs e)
        {
            BLL.Cls_S_KF_ICInventoryList oBillView = new BLL.Cls_S_KF_ICInventoryList();
            if (oBillView.Refresh())
            {
                FillSelectData(oBillView.oBillSelectColl);
            }
        }

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        /// <summary>
        /// A mouse release on the grid updates the stock summary for the current row. Clicks with
        /// no current row do nothing.
        /// </summary>
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (grdMain.CurrentRow == null)
            {
                return;
            }
            ShowStockQty(grdMain.CurrentRow.Index);
        }
        /// <summary>
        /// Shows the material's stock text in lblHStockQty. The label is emptied when the row has
        /// no material or the lookup fails.
        /// </summary>
        private void ShowStockQty(int sRow)
        {
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            if (Pub_Class.ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0)
            {
                string sResult="";
                if (oMater.GetStockQty(Pub_Class.ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value), ref sResult))
                {
                    lblHStockQty.Text = sResult;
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
        /// Function-key lookups for the current row's material. F1 and F2 show the newest 50
        /// records from two bill views, F3 passes the material ID to a stored procedure through
        /// sDlgWhere, and F12 lists stock rows. A current row without a material returns before any
        /// key is checked.
        /// </summary>
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string sSQL = "";
            string DlgWhere = "";
            if (grdMain.CurrentRow != null)
            {
                if (Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0)
                {
                    return;
                }
            }

            if (e.KeyCode == Keys.F1)
            {
                // The material ID is taken through isLong and ToString, so only digits reach the
                // query text.
                sSQL = "select top 50 * from  h_v_IF_POStockInBillList where hmaterid=" + Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
                DlgWhere = "";
                BLL.Gy_ReportQuery frm = new BLL.Gy_ReportQuery();
                frm.sSQL = sSQL;
                frm.sDlgWhere = DlgWhere;
                frm.ModCaption = "采购入库记录";
                frm.ShowDialog();
            }
            if (e.KeyCode == Keys.F2)
            {
                sSQL = "select top 50 * from  h_v_IF_SellOutBillList where hmaterid=" + Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
                DlgWhere = "";
                BLL.Gy_ReportQuery frm = new BLL.Gy_ReportQuery();
                frm.sSQL = sSQL;
                frm.sDlgWhere = DlgWhere;
                frm.ModCaption = "销售出库记录";
                frm.ShowDialog();
            }
            if (e.KeyCode == Keys.F3)
            {
                // Here the ID goes into sDlgWhere instead of the SQL text. The report dialog is
                // given the procedure call and the argument separately.
                sSQL = "exec h_p_IF_ICStockBillList ";
                DlgWhere = Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                BLL.Gy_ReportQuery frm = new BLL.Gy_ReportQuery();
                frm.sSQL = sSQL;
                frm.sDlgWhere = DlgWhere;
                frm.ModCaption = "出入库记录";
                frm.ShowDialog();
            }
            if (e.KeyCode == Keys.F12)
            {
                sSQL = "select * from  h_v_IF_ICInventoryList where hmaterid=" + Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                DlgWhere = "";
                BLL.Gy_ReportQuery frm = new BLL.Gy_ReportQuery();
                frm.sSQL = sSQL;
                frm.sDlgWhere = DlgWhere;
                frm.ModCaption = "及时库存";
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Enter in a header lookup box reaches this handler because ProcessCmdKey intercepts Enter
        /// only while a grid cell is editing. SetXY works out the drop-down position from the box's
        /// place inside P1 and gbUp. This handler does not touch grid warehouses, unlike
        /// cmdHSCWHID_Click.
        /// </summary>
        private void txtHSCWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSCWHID, ref iX, ref iY);
                BLL.ClsBaseDownSelect.SetTextByWarehouse(txtHSCWHID, iX, iY);

            }
        }

        /// <summary>
        /// Same Enter pattern for the other header warehouse. As with the handler above, grid
        /// warehouse columns are left unchanged.
        /// </summary>
        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHWHID, ref iX, ref iY);
                BLL.ClsBaseDownSelect.SetTextByWarehouse(txtHWHID, iX, iY);
            }
        }

        /// <summary>
        /// Same Enter pattern with the employee drop-down. The keeper and manager boxes below use
        /// it too.
        /// </summary>
        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHSecManagerID, ref iX, ref iY);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHSecManagerID, iX, iY);
            }
        }

        private void txtHManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHManagerID, ref iX, ref iY);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHManagerID, iX, iY);
            }
        }

        /// <summary>
        /// Same Enter pattern with the department drop-down.
        /// </summary>
        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHDeptID, ref iX, ref iY);
                BLL.ClsBaseDownSelect.SetTextByDepartment(txtHDeptID, iX, iY);
            }
        }

        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHKeeperID, ref iX, ref iY);
                BLL.ClsBaseDownSelect.SetTextByEmployee(txtHKeeperID, iX, iY);
            }
        }

        /// <summary>
        /// Intercepts Enter while a grdMain cell is editing, so the grid does not move to the next
        /// row. In the material-number column it opens a material drop-down near the cell. In any
        /// other editing column Enter is swallowed. All other keys, and Enter outside editing, take
        /// the normal path.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            enterkey = false;
            if (keyData == Keys.Enter)
            {
                if (grdMain.IsCurrentCellInEditMode)
                {
                    enterkey = true;
                    if (grdMain.CurrentCell.ColumnIndex==HMaterNumberCol)
                    {
                        // The popup offset starts at 40,40. It adds the heights of displayed rows
                        // from the current row down to row 1 and the widths of displayed columns
                        // from the current column down to column 1. Row 0 and column 0 are never
                        // counted. Example: current row 2 with rows 1 and 2 displayed at 23 pixels
                        // gives iY = 86, and 35 is added for the screen Y.
                        int iX = 40;
                        int iY = 40;
                        for (int i = grdMain.CurrentCell.RowIndex; i > 0; i--)
                        {
                            if (grdMain.Rows[i].Displayed)
                            {
                                iY += grdMain.Rows[i].Height;
                            }
                        }
                        for (int i = grdMain.CurrentCell.ColumnIndex; i > 0; i--)
                        {
                            if (grdMain.Columns[i].Displayed)
                            {
                                iX += grdMain.Columns[i].Width;
                            }
                        }
                        int X = this.Location.X + grdMain.Location.X + iX;
                        int Y = this.Location.Y + grdMain.Location.Y + iY + 35;
                        // The editor text is copied into the cell first, because the cell value is
                        // not updated until the edit ends and the drop-down reads its keyword from
                        // the cell.
                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value = EditingControl.Text;
                        string sKeyWord = Pub_Class.ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value);
                        // The drop-down writes the chosen material ID into HMaterIDCol of the
                        // current row. The block below uses that ID to fill the rest.
                        BLL.ClsBaseDownSelect.SetGridByMater(grdMain, sKeyWord, grdMain.CurrentRow.Index, HMaterIDCol, X, Y);
                        //自动带出
                        if (Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
                        {
                            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
                            DAL.ClsIF_Unit_View OUnit = new DAL.ClsIF_Unit_View();
                            DAL.ClsGy_MatePriceSup_Ctl OPriceSup = new DAL.ClsGy_MatePriceSup_Ctl();
                            if (oMater.GetInfoByID(Pub_Class.ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                            {
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = oMater.omodel.HNumber;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = oMater.omodel.HModel;
                                
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = oMater.omodel.HName;
                                // The unit ID is first taken from the material as a string. If the
                                // unit lookup succeeds it is replaced by the unit's own ID, stored
                                // as a number, along with name and number.
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = oMater.omodel.HUnitID.ToString();
                                if (OUnit.GetInfoByID(oMater.omodel.HUnitID))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = OUnit.omodel.HItemID;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = OUnit.omodel.HName;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = OUnit.omodel.HNumber;

                                }
                                // A newly picked material starts at quantity 1, and the row's
                                // money is recomputed from the quantity column.
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HQtyCol].Value = 1;
                                Sub_RowCount(grdMain.CurrentRow.Index, HQtyCol);
                                // Putting the resolved number into the editor means ending the
                                // edit leaves the number in the cell rather than the typed
                                // keyword.
                                EditingControl.Text = grdMain.Rows[grdMain.CurrentRow.Index].Cells[ grdMain.CurrentCell.ColumnIndex].Value.ToString();
                            }
                        }

                        return true;
                    }
                    // Enter in any other editing column is consumed here and never reaches the
                    // grid.
                    return true;

                }

            }

            //处理其他按键
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Loads the barcode rows for the current bill and switches to the second tab to show them.
        /// </summary>
        private void tm_Click(object sender, EventArgs e)
        {
            Sub_ShowBill_Sub();
            tabControl1.SelectedIndex = 1;
        }
        /// <summary>
        /// Loads BillOld's barcode rows through ShowBill_Scheme and fills grdSub, resolving
        /// material and both warehouses to number and name. If the load fails the message is shown
        /// and grdSub is left as it was.
        /// </summary>
        public void Sub_ShowBill_Sub()
        {
            DAL.ClsIF_Warehouse_View oWh = new DAL.ClsIF_Warehouse_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            if (!BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
                return;
            }
            initGrid_Sub();
            int iLoop=0;
            foreach (Model.ClsKf_MoveStockBillScheme oDetail1 in BillOld.DetailSubColl)
            {
                // The same growth rule as Sub_ShowBill: a row is added only once iLoop reaches
                // RowCount - 1.
                if (iLoop >= grdSub.RowCount - 1) grdSub.Rows.Add();
                grdSub.Rows[iLoop].Cells[SecHTagCol].Value = "*";
                grdSub.Rows[iLoop].Cells[SecHSourceBillNoCol].Value = oDetail1.HSourceBillNo;
                grdSub.Rows[iLoop].Cells[SecHSourceInterIDCol].Value = oDetail1.HSourceInterID.ToString();
                grdSub.Rows[iLoop].Cells[SecHSourceEntryIDCol].Value = oDetail1.HSourceEntryID.ToString();
                grdSub.Rows[iLoop].Cells[SecHSourceBillTypeCol].Value = oDetail1.HSourceBillType.Trim();
                grdSub.Rows[iLoop].Cells[SecHMaterIDCol].Value = oDetail1.HMaterID.ToString();


                if (oMater.GetInfoByID(oDetail1.HMaterID))
                {
                    grdSub.Rows[iLoop].Cells[SecHMaterNumberCol].Value = oMater.omodel.HNumber;
                    grdSub.Rows[iLoop].Cells[SecHMaterNameCol].Value = oMater.omodel.HName ;
                    grdSub.Rows[iLoop].Cells[SecHMaterModelCol].Value = oMater.omodel.HModel;
                }
                else
                {
                    grdSub.Rows[iLoop].Cells[SecHMaterNumberCol].Value = "";
                    grdSub.Rows[iLoop].Cells[SecHMaterNameCol].Value = "";
                    grdSub.Rows[iLoop].Cells[SecHMaterModelCol].Value = "";
                }



                grdSub.Rows[iLoop].Cells[SecHWhIDCol].Value = oDetail1.HWhID.ToString();
                if (oWh.GetInfoByID(oDetail1.HWhID))
                {
                    grdSub.Rows[iLoop].Cells[SecHWhNumberCol].Value = oWh.omodel.HNumber;
                    grdSub.Rows[iLoop].Cells[SecHWhNameCol].Value = oWh.omodel.HName;
                }
                else
                {
                    grdSub.Rows[iLoop].Cells[SecHWhNameCol].Value = "";
                    grdSub.Rows[iLoop].Cells[SecHWhNumberCol].Value = "";
                }

                grdSub.Rows[iLoop].Cells[SecHScWhIDCol].Value = oDetail1.HSCWhID.ToString();
                if (oWh.GetInfoByID(oDetail1.HSCWhID))
                {
                    grdSub.Rows[iLoop].Cells[SecHScWhNumberCol].Value = oWh.omodel.HNumber;
                    grdSub.Rows[iLoop].Cells[SecHScWhNameCol].Value = oWh.omodel.HName;
                }
                else
                {
                    grdSub.Rows[iLoop].Cells[SecHScWhNameCol].Value = "";
                    grdSub.Rows[iLoop].Cells[SecHScWhNumberCol].Value = "";
                }
                
                grdSub.Rows[iLoop].Cells[SecHBarCodeCol].Value = oDetail1.HBarCode;
                grdSub.Rows[iLoop].Cells[SecHQtyCol].Value = oDetail1.HQty.ToString();
                grdSub.Rows[iLoop].Cells[SecHItemIDCol].Value = oDetail1.HItemID.ToString();


                iLoop = iLoop + 1;
            }
            // The footer total for grdSub is computed once after all barcode rows are written.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
            
        }

        /// <summary>
        /// Customer picker. After a pick the customer is read again by ID, so address and contacts
        /// come from the full record. Cancelling clears the customer, resets its Tag to "0", and
        /// clears the contact fields.
        /// </summary>
        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Customer_View oCus = new DAL.ClsIF_Customer_View();
            if (oCus.RefreshView())
            {
                // If the second lookup fails after a pick, nothing is written and the previous
                // customer stays.
                if (oCus.GetInfoByID(oCus.oModel.HItemID) == true)
                {
                    this.txtHCusID.Tag = oCus.omodel.HItemID.ToString();
                    this.txtHCusID.Text = oCus.omodel.HName;
                    txtHAddress.Text = oCus.omodel.HAddress;
                    txtHLinkMan.Text = oCus.omodel.HLinkMan;
                    txtHLinkPhone.Text = oCus.omodel.HLinkPhone;
                }
            }
            else
            {
                this.txtHCusID.Tag = "0";
                this.txtHCusID.Text = "";
                txtHAddress.Text = "";
                txtHLinkMan.Text = "";
                txtHLinkPhone.Text = "";
            }
        }
        /// <summary>
        /// Wired to txtHCusID. Enter opens the customer drop-down, then the customer is read again
        /// by the Tag it left. A Tag that does not resolve clears the customer and contact fields
        /// and resets the Tag to "0".
        /// </summary>
        private void txtHSupID_KeyDown(object sender, KeyEventArgs e)
        {
            DAL.ClsIF_Customer_View oCus = new DAL.ClsIF_Customer_View();
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHCusID, ref iX, ref iY);
                BLL.ClsBaseDownSelect.SetTextByCustomer(txtHCusID, iX, iY);
                if (oCus.GetInfoByID(Pub_Class.ClsPub.isLong(txtHCusID.Tag)) == true)
                {
                    txtHCusID.Tag = oCus.omodel.HItemID.ToString();
                    txtHCusID.Text = oCus.omodel.HName;
                    txtHAddress.Text = oCus.omodel.HAddress;
                    txtHLinkMan.Text = oCus.omodel.HLinkMan;
                    txtHLinkPhone.Text = oCus.omodel.HLinkPhone;
                }
                else
                {
                    txtHCusID.Tag = "0";
                    txtHCusID.Text = "";
                    txtHAddress.Text = "";
                    txtHLinkMan.Text = "";
                    txtHLinkPhone.Text = "";
                }
            }
        }

        /// <summary>
        /// Clearing the customer name clears the dependent contact fields. A non-empty name leaves
        /// Tag and contacts untouched, so typed text alone never sets an ID.
        /// </summary>
        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            if (txtHCusID.Text.Trim() == "")
            {
                txtHCusID.Tag = "0";
                txtHAddress.Text = "";
                txtHLinkMan.Text = "";
                txtHLinkPhone.Text = "";
            }
        }

      

        private void txtHConveyCompID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHConveyCompID, ref iX, ref iY);
                BLL.ClsBaseDownSelect.SetTextByConveyComp(txtHConveyCompID, iX, iY);
            }
        }

        /// <summary>
        /// An empty name resets the Tag, so the save reads 0. The conveyance-type box below does
        /// the same.
        /// </summary>
        private void txtHConveyCompID_TextChanged(object sender, EventArgs e)
        {
            if (txtHConveyCompID.Text.Trim() == "")
            {
                txtHConveyCompID.Tag = "0";
            }
        }

        /// <summary>
        /// On cancel only Text is cleared. The empty text then fires txtHConveyCompID_TextChanged,
        /// which resets the Tag to "0".
        /// </summary>
        private void cmdHConveyCompID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_ConveyComp_View oConveyComp = new DAL.ClsIF_ConveyComp_View();
            if (oConveyComp.RefreshView())
            {
                txtHConveyCompID.Text = oConveyComp.oModel.HName;
                txtHConveyCompID.Tag = oConveyComp.oModel.HItemID.ToString();
            }
            else
            {
                txtHConveyCompID.Text = "";
            }
        }

        private void txtHConveyTypeID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                int iX = 0;
                int iY = 0;
                BLL.ClsPub_BLL.SetXY(this, P1, gbUp, txtHConveyTypeID, ref iX, ref iY);
                BLL.ClsBaseDownSelect.SetTextByConveyType(txtHConveyTypeID, iX, iY);
            }
        }

        private void txtHConveyTypeID_TextChanged(object sender, EventArgs e)
        {
            if (txtHConveyTypeID.Text.Trim() == "")
            {
                txtHConveyTypeID.Tag = "0";
            }
        }

        /// <summary>
        /// Same flow as cmdHConveyCompID_Click: on cancel only Text is cleared, and its TextChanged
        /// handler resets the Tag to "0".
        /// </summary>
        private void cmdHConveyTypeID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_ConveyType_View oConveyType = new DAL.ClsIF_ConveyType_View();
            if (oConveyType.RefreshView())
            {
                txtHConveyTypeID.Text = oConveyType.oModel.HName;
                txtHConveyTypeID.Tag = oConveyType.oModel.HItemID.ToString();
            }
            else
            {
                txtHConveyTypeID.Text = "";
            }
        }

        /// <summary>
        /// Deletes the selected barcode row from storage. It needs the edit right, a current row in
        /// grdSub, a bill that reloads, and no recorded checker. A failed reload does nothing
        /// without a message. grdSub is not reloaded here, so the row stays visible until
        /// Sub_ShowBill_Sub runs again.
        /// </summary>
        private void deltm_Click(object sender, EventArgs e)
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameEdit, 1, true, Pub_Class.ClsPub.CurUserName))
            {
                return;
            }
            if (grdSub.CurrentRow == null)
            {
                return;
            }
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                if (BillOld.omodel.HChecker != "")
                {
                    MessageBox.Show("不能删除已审核的单据！");
                }
                else
                {
                    // A missing or zero item ID does nothing.
                    Int64 iItemID = Pub_Class.ClsPub.isLong(grdSub.Rows[grdSub.CurrentRow.Index].Cells[SecHItemIDCol].Value);
                    if (iItemID > 0)
                    {
                        if (BillOld.Sub_DelBarCode(iItemID, ref Pub_Class.ClsPub.sExeReturnInfo))
                        {
                            MessageBox.Show("删除成功！");
                        }
                        else
                        {
                            MessageBox.Show("删除失败！" + Pub_Class.ClsPub.sExeReturnInfo);
                        }
                    }
                }
            }
        }
    }


}
