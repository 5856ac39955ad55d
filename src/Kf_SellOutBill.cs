/*
 * A Windows Forms screen for viewing and maintaining one sales outbound bill: text boxes for the
 * header, a detail grid (grdMain), and a second grid (grdSub) described by the serial-number
 * column constants. BillOld holds the bill on screen. The First, Prev, Next and Last methods and
 * every lifecycle action load or reload it from the data layer, and Sub_ShowBill then copies its
 * header and detail lines into the controls, turning stored IDs into display numbers and names.
 * Edit, delete, check, uncheck, close, reopen, void and restore each follow the same order: a
 * rights or precondition check, then the call on BillOld, then setting BillChange and redrawing
 * the screen. Toolbar click handlers only forward to these Sub_ methods. BillStatus decides which
 * actions Sub_OperStatus enables.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Pub_Class;
using DBUtility;
using DAL;
using Model;

namespace WarM
{
	public partial class Kf_SellOutBill :  System.Windows.Forms.Form
	{
		
		#region 网格常量设置
		/// <summary>
		/// Column indexes of grdMain. Each constant is the one before it plus one, so the order of
		/// declaration is the on-screen column order: HTagCol 0, HSnoCol 1, HMaterIDCol 2, and so
		/// on up to HUnitIDCol 60, which gives 61 columns. Inserting or removing a constant shifts
		/// every index after it, and Sub_ShowBill writes cells by these indexes, so the grid layout
		/// built elsewhere has to match.
		/// </summary>
		public const short HTagCol = 0;
		public const short HSnoCol = HTagCol+1;
		public const short HMaterIDCol =HSnoCol+1;
		public const short HMaterNumberCol = HMaterIDCol+1;
		public const short HMaterNameCol = HMaterNumberCol+1;
		public const short HMaterModelCol = HMaterNameCol+1;
   
		/// <summary>
		/// Property columns start at 6, right after HMaterModelCol at 5.
		/// </summary>
		public const short HPropertyIDCol = HMaterModelCol+1;
		public const short HPropertyNumberCol = HPropertyIDCol+1;
		public const short HPropertyNameCol = HPropertyNumberCol+1;

		/// <summary>
		/// The secondary unit group takes 9 to 12, and HSecUnitRateCol (12) holds the conversion
		/// rate shown next to that unit.
		/// </summary>
		public const short HSecUnitIDCol = HPropertyNameCol+1;
		public const short HSecUnitNumberCol = HSecUnitIDCol+1;
		public const short HSecUnitNameCol = HSecUnitNumberCol+1;
		public const short HSecUnitRateCol = HSecUnitNameCol+1;
		public const short HBatchNoCol =  HSecUnitRateCol+1; 
		public const short HColorCol =  HBatchNoCol+1;  
       
		/// <summary>
		/// The unit number and name sit at 15 and 16, but the unit ID column (HUnitIDCol) is
		/// declared last and lands at 60, far from them.
		/// </summary>
		public const short HUnitNumberCol =  HColorCol+1;
		public const short HUnitNameCol =  HUnitNumberCol+1; 
		public const short HEngineNumCol= HUnitNameCol+1;
		public const short HUnderPanNumCol = HEngineNumCol+1;
		public const short HLeaveFactCardCol = HUnderPanNumCol+1;
        
		/// <summary>
		/// HQtyMustCol is 20 and HQtyCol is 21. Sub_ShowBill sign-flips HQtyCol and HMoneyCol (23)
		/// for red bills, but not HQtyMustCol.
		/// </summary>
		public const short HQtyMustCol = HLeaveFactCardCol+1;
		public const short HQtyCol = HQtyMustCol+1;

		public const short HPriceCol = HQtyCol+1;
		public const short HMoneyCol = HPriceCol +1;
		public const short HSalePriceCol = HMoneyCol +1;
		public const short HCostPriceCol =HSalePriceCol + 1;
		public const short HCostMoneyCol = HCostPriceCol+1;
 
		/// <summary>
		/// Warehouse, second warehouse, stock place, second stock place and stock place group each
		/// take an ID, a number and a name column, running 27 to 41 in that order.
		/// </summary>
		public const short HWHIDCol = HCostMoneyCol + 1;
		public const short HWHNumberCol = HWHIDCol + 1;
		public const short HWHNameCol = HWHNumberCol + 1;
		public const short HSCWHIDCol = HWHNameCol + 1;
		public const short HSCWHNumberCol = HSCWHIDCol + 1;
		public const short HSCWHNameCol = HSCWHNumberCol + 1;
		public const short HSPIDCol = HSCWHNameCol + 1;
		public const short HSPNumberCol = HSPIDCol + 1;
		public const short HSPNameCol = HSPNumberCol + 1;
		public const short HSCSPIDCol = HSPNameCol + 1;
		public const short HSCSPNumberCol = HSCSPIDCol + 1;
		public const short HSCSPNameCol = HSCSPNumberCol + 1;
		public const short HSPGroupIDCol = HSCSPNameCol + 1;
		public const short HSPGroupNumberCol = HSPGroupIDCol + 1;
		public const short HSPGroupNameCol = HSPGroupNumberCol + 1;

        
		public const short HSubjoinCol = HSPGroupNameCol + 1;
		public const short HRemarkCol = HSubjoinCol +1; 
		/// <summary>
		/// In this grid the PO entry ID and bill number (44, 45) come before the PO inter ID (49),
		/// with the sales-order columns (46 to 48) between them.
		/// </summary>
		public const short HPOOrderEntryIDCol= HRemarkCol +1;
		public const short HPOOrderBillNoCol = HPOOrderEntryIDCol + 1;
		public const short HSeOrderInterIDCol=HPOOrderBillNoCol + 1;
		public const short HSeOrderEntryIDCol = HSeOrderInterIDCol+1;
		public const short HSeOrderBillNoCol = HSeOrderEntryIDCol + 1;
       
		public const short HPOOrderInterIDCol = HSeOrderBillNoCol + 1;
		/// <summary>
		/// The source-link columns run 50 to 53 as inter ID, entry ID, bill number, then bill type.
		/// The serial grid places its bill type before its bill number.
		/// </summary>
		public const short HSourceInterIDCol = HPOOrderInterIDCol+1;
		public const short HSourceEntryIDCol = HSourceInterIDCol +1;
		public const short HSourceBillNoCol = HSourceEntryIDCol +1;
		public const short HSourceBillTypeCol = HSourceBillNoCol +1;

		public const short HRelationQtyCol = HSourceBillTypeCol + 1;
		public const short HRelationMoneyCol = HRelationQtyCol + 1;

		/// <summary>
		/// Close information for each line sits near the end of the row: close man 56, close date
		/// 57, close type 58.
		/// </summary>
		public const short HCloseManCol = HRelationMoneyCol +1;
		public const short HEntryCloseDateCol =  HCloseManCol + 1;
		public const short HCloseTypeCol = HEntryCloseDateCol + 1;
		public const short HEntryIDCol = HCloseTypeCol + 1;
		public const short HUnitIDCol = HEntryIDCol + 1;
		#endregion

        //序列号列
		#region 网格常量设置
		public const short SecHTagCol = 0;
		/// <summary>
		/// Column indexes of grdSub, built the same chained way: SecHTagCol 0 through SecHItemIDCol
		/// 15, which gives 16 columns. SecHSnoCol (1) is what the Load handler passes to
		/// oSumGrid_Sub as its row-number column.
		/// </summary>
		public const short SecHSnoCol = SecHTagCol+1;
		public const short SecHMaterIDCol =SecHSnoCol+1;
		public const short SecHMaterNumberCol = SecHMaterIDCol+1;
		public const short SecHMaterNameCol = SecHMaterNumberCol+1;
		public const short SecHMaterModelCol = SecHMaterNameCol+1;
		/// <summary>
		/// Barcode (6) and quantity (7) come right after the material columns, and the warehouse
		/// columns follow at 8 to 10.
		/// </summary>
		public const short SecHBarCodeCol =SecHMaterModelCol+1;
		public const short SecHQtyCol =SecHBarCodeCol+1;
		public const short SecHWhIDCol = SecHQtyCol +1;
		public const short SecHWhNumberCol = SecHWhIDCol +1;
		public const short SecHWhNameCol = SecHWhNumberCol+1;
        /// <summary>
        /// The source columns here run inter ID 11, entry ID 12, bill type 13, bill number 14,
        /// which swaps type and number compared with the main grid.
        /// </summary>
        public const short SecHSourceInterIDCol = SecHWhNameCol+1;
        public const short SecHSourceEntryIDCol = SecHSourceInterIDCol + 1;
        public const short SecHSourceBillTypeCol = SecHSourceEntryIDCol +1;
        public const short SecHSourceBillNoCol = SecHSourceBillTypeCol + 1;
		public const short SecHItemIDCol = SecHSourceBillNoCol+1;
		#endregion


		#region 模块权限名称定义
		/// <summary>
		/// Module identifiers. The right names are passed as strings to ClsPub.Security_Log, so
		/// they must match the right keys the rights check looks up. The Check, Close and Delete
		/// rights each guard two actions below.
		/// </summary>
		public const string  ModName="1205";
		public const string  ModCaption="销售出库单";  
		public const string ModRightName="Kf_SellOutBill";
		public const string ModRightNameEdit="Kf_SellOutBill_Edit";	
		public const string ModRightNameCheck="Kf_SellOutBill_Check";	
		public const string ModRightNameClose="Kf_SellOutBill_Close";	
		public const string ModRightNameDelete="Kf_SellOutBill_Delete";	
		public const string ModRightNameMoney="Kf_SellOutBill_Money";	
		public const string ModRightNameQty="Kf_SellOutBill_Qty";	
		#endregion 

        /// <summary>
        /// BillNew and BillOld are separate bill objects. Every method shown here reads and writes
        /// only BillOld. Sub_DeleteBill, Sub_First and Sub_Last replace it with a fresh instance.
        /// </summary>
        public ClsKf_SellOutBill BillNew = new ClsKf_SellOutBill();//操作单据
        public ClsKf_SellOutBill BillOld = new ClsKf_SellOutBill();//显示单据
		/// <summary>
		/// BillChange is set to true after any action that alters stored data, so outside code can
		/// tell that the bill list needs refreshing.
		/// </summary>
		public bool BillChange= false;
    	public bool grdStatus=false;
        /// <summary>
        /// BillStatus is set to Show by the navigation methods and to Edit by Sub_EditBill.
        /// Sub_AbandonBill only prompts when it is Add or Edit.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;//单据操作状态

		public long KeyID;
       /// <summary>
       /// These helpers each pair a detail grid with its totals grid. They are wired up in the Load
       /// handler, so calls that use them must not run before Load.
       /// </summary>
       ClsGridViewSum oSumGrid=new ClsGridViewSum();
       ClsGridViewSum oSumGrid_Sub=new ClsGridViewSum();	

        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;
        private gregn6Lib.GridppReport Report;
        private bool enterkey;
  
       public Kf_SellOutBill()
       {
           InitializeComponent();
       }
        #region 单据基本操作
        /// <summary>
        /// Resets the screen to an empty bill. The shared helper clears the controls in gbUp, then
        /// the audit fields are blanked, except that the maker is set to the current user. Both
        /// grids are then rebuilt, so any rows they held are lost.
        /// </summary>
        public void Sub_ClearBill()
        {//清屏
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            this.txtHMaker.Text=ClsPub.CurUserName;
            this.txtHMakeDate.Text = ""; 
            this.txtHChecker.Text = ""; 
            this.txtHCheckDate.Text = "";  
            this.txtHCloseMan.Text = ""; 
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text="";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            initGrid();
            initGrid_Sub();
      
        }

        //显示单据
        public void Sub_ShowBill()
        {
            // One lookup object for each master-data kind. Each GetInfoByID call overwrites that
            // object's omodel, so a value must be read before the same object is used again. oEmp
            // serves four roles below, oUnit two, and oSP two.
            DAL.ClsIF_Customer_View oCus = new DAL.ClsIF_Customer_View();
            DAL.ClsIF_Currency_View oCur = new DAL.ClsIF_Currency_View();
            DAL.ClsIF_SellStyle_View oSellS = new DAL.ClsIF_SellStyle_View();
            DAL.ClsIF_ConveyComp_View oConveyComp = new DAL.ClsIF_ConveyComp_View();
            DAL.ClsIF_ConveyType_View oConveyType = new DAL.ClsIF_ConveyType_View();
            DAL.ClsGy_Warehouse_View oWh = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Property_View oPro = new DAL.ClsIF_Property_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_Warehouse_View oWhSub = new DAL.ClsIF_Warehouse_View();
            DAL.ClsGy_StockPlace_View oSP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGroup = new DAL.ClsGy_StockPlaceGroup_View();
            // The bill is reloaded from storage by its inter ID before anything is shown. On
            // failure the message is shown and the controls keep whatever they showed before.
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
            cmbSourceBillType.Text = BillOld.omodel.HMainSourceBillType;
            // Lookup fields show the name in Text and keep the ID in Tag. When a lookup fails only
            // Text is blanked and Tag is left as it was, which is normally the value left by
            // Sub_ClearBill.
            if (oCus.GetInfoByID(BillOld.omodel.HSupID) == true)
            {
                txtHSupID.Text = oCus.omodel.HName;
                txtHSupID.Tag = oCus.omodel.HItemID.ToString();
            }
            else
            {
                txtHSupID.Text = "";
            }
            txtHLinkMan.Text = BillOld.omodel.HLinkMan;
            txtHLinkPhone.Text = BillOld.omodel.HLinkPhone;
            txtHSeOrderBillNo.Text = BillOld.omodel.HSeOrderBillNo;
            if (oSellS.GetInfoByID(BillOld.omodel.HSellSID) == true)
            {
                txtHSellSID.Text = oSellS.omodel.HName;
                txtHSellSID.Tag = oSellS.omodel.HItemID.ToString();
            }
            else
            {
                txtHSellSID.Text = "";
            }
            if (oCur.GetInfoByID(BillOld.omodel.HCurID) == true)
            {
                txtHCurID.Text = oCur.omodel.HName;
                txtHCurID.Tag = oCur.omodel.HItemID.ToString();
            }
            else
            {
                txtHCurID.Text = "";
            }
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
            // The convey money is a plain number, not a lookup, so it is written directly as text.
            txtHConveyMoney.Text = BillOld.omodel.HConveyMoney.ToString();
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
            // oEmp is looked up again for the manager, the second manager and the keeper. Each
            // branch reads oEmp.omodel straight away, before the next lookup replaces it.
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
            // The lines are written row by row in DetailColl order. A new row is added whenever i
            // reaches the last existing row. For example, with RowCount 3, rows 0 and 1 are filled
            // as they are, and at i = 2 a row is added first (RowCount becomes 4) before row 2 is
            // filled, so one row always stays beyond the filled rows.
            foreach (ClsKf_SellOutBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // The tag column is marked "*" on every row that was loaded from the bill.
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
                // oUnit is reused: first for the secondary unit, then below for the base unit.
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
                grdMain.Rows[i].Cells[HBatchNoCol].Value = oSub.HBatchNo;
                grdMain.Rows[i].Cells[HEngineNumCol].Value = oSub.HEngineNum;
                grdMain.Rows[i].Cells[HUnderPanNumCol].Value = oSub.HUnderPanNum;
                grdMain.Rows[i].Cells[HLeaveFactCardCol].Value = oSub.HLeaveFactCard;
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oSub.HQtyMust.ToString();
                //红字存盘时数量、金额取了负数，显示时还原
                if (BillOld.omodel.HRedBlueFlag == true)
                {
                    // Worked example: a red bill line stored with HQty -5 and HMoney -100 is
                    // displayed as 5 and 100. Price, cost, relation quantity and relation money
                    // are shown as stored.
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                }
                grdMain.Rows[i].Cells[HPriceCol].Value = oSub.HPrice.ToString();
                grdMain.Rows[i].Cells[HSalePriceCol].Value = oSub.HSalePrice.ToString();
                grdMain.Rows[i].Cells[HCostPriceCol].Value = oSub.HCostPrice.ToString();
                grdMain.Rows[i].Cells[HCostMoneyCol].Value = oSub.HCostMoney.ToString();
                grdMain.Rows[i].Cells[HWHIDCol].Value = oSub.HWHID.ToString();
                if (oWhSub.GetInfoByID(oSub.HWHID) == true)
                {
                    grdMain.Rows[i].Cells[HWHNumberCol].Value = oWhSub.omodel.HNumber;
                    grdMain.Rows[i].Cells[HWHNameCol].Value = oWhSub.omodel.HName;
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
                // oSP is looked up a second time for the second stock place, replacing the first
                // result, which has already been copied into the grid.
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
            // Totals are recomputed only after every line has been written. Sub_OperStatus then
            // refreshes the enabled state of controls using the BillStatus the caller has set.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// Switches the shown bill into edit mode after a fresh reload, so the checks see the
        /// stored state and not what was on screen. It refuses if the bill has a checker, if
        /// HBillStatus is above 1 (for example 1 passes and 2 is refused), or if the current user
        /// may not edit the maker's bill. Only after all three checks pass is BillStatus set to
        /// Edit.
        /// </summary>
        private void Sub_EditBill()
        {
            string sError="";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sError))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")//库存已经发生变化
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)//单据处于不可编辑状态
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改"
                  , "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld.omodel.HMaker, ref sError))
            {
                MessageBox.Show("当前操作员与制单人不一致，不允许修改！", "提示");
                return;
            }

    
            //设置单据为编辑状态
            BillStatus = ClsPub.Enum_BillStatus.Edit;
            Sub_OperStatus();
            
            // Editing stamps the current user as updater on screen. The bill number box is
            // disabled after Sub_OperStatus runs, so that call cannot enable it again.
            this.txtHUpDater.Text = ClsPub.CurUserName;

            this.txtHBillNo.Enabled = false;
          
        }

        /// <summary>
        /// Applies the same three checks as editing, then asks for confirmation. If the user
        /// cancels, nothing changes.
        /// </summary>
        private void Sub_DeleteBill()
        {
            //删除单据
           string sError="";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sError))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            if (BillOld.omodel.HChecker != "")//库存已经发生变化
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
                return;
            }
            if (BillOld.omodel.HBillStatus > 1)//单据处于不可编辑状态
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除"
                  , "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld.omodel.HMaker, ref sError))
            {
                MessageBox.Show("当前操作员与制单人不一致，不允许删除！", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                
            if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
				MessageBox.Show("删除失败,原因:"+ClsPub.sExeReturnInfo,"提示");
                return;
            }
            else
            {
               this.BillChange = true;
               MessageBox.Show("删除成功","提示");
               // After a successful delete, BillOld is a fresh object, while txtHBillNo still
               // shows the deleted bill's number. Sub_Next looks for the bill after that number,
               // and if HInterID is still 0, Sub_Prev looks for the one before. If neither is
               // found the screen is cleared. The code treats HInterID 0 as meaning no bill is
               // loaded.
               this.BillOld = new ClsKf_SellOutBill();
               this.Sub_Next();
               if(this.BillOld.omodel.HInterID==0)
               {
                   this. Sub_Prev();
               }
               if (this.BillOld.omodel.HInterID == 0)
               {
                   this.Sub_ClearBill();
               }
               this.BillStatus = ClsPub.Enum_BillStatus.Show;
                this.Sub_OperStatus();
                            
                  
            }
            }
        }
        
        #endregion
        /// <summary>
        /// Saves the current column layout of grdMain under this form's name.
        /// </summary>
        private void bclk_Click(object sender, System.EventArgs e)
        {
      
            //存储当前网格变化
             Xt_BaseBillFun.SaveGrid(this.grdMain,this.Name);
        }

       

        /// <summary>
        /// Adds a detail row through the grdMain sum helper, which also owns the row-number column.
        /// </summary>
        private void AddRow_Click(object sender, System.EventArgs e)
        {
            //增加行
           Xt_BaseBillFun.AddRow(oSumGrid);
        }

        /// <summary>
        /// Deletes a detail row through the same helper.
        /// </summary>
        private void DelRow_Click(object sender, System.EventArgs e)
        {
            //删除行
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        /// <summary>
        /// Restores grdMain to its default layout, stored under the form name.
        /// </summary>
        private void mrlk_Click(object sender, System.EventArgs e)
        {
            //恢复网格变化
         Xt_BaseBillFun.DefaultGridView(grdMain, Name);
        }

        #region 工具栏操作
    



        /// <summary>
        /// Discards an unsaved new or edited bill. In any other status it does nothing, and if the
        /// user cancels the prompt the unsaved entry stays.
        /// </summary>
        private void Sub_AbandonBill()
        {
            //放弃单据
            if (this.BillStatus == ClsPub.Enum_BillStatus.Add
                || this.BillStatus == ClsPub.Enum_BillStatus.Edit)//单据为增加或者修改状态
            {//此单据还没有保存
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {

                    // This is the same reset that xz_Click does: the source-type list is refilled
                    // with its two entries and the first is selected, and the red flag is cleared
                    // before Sub_AddBill. Both places must stay in step.
                    this.cmbSourceBillType.Items.Clear();
                    this.cmbSourceBillType.Items.Add("发货通知单");
                    this.cmbSourceBillType.Items.Add("手工录入");
                    this.cmbSourceBillType.SelectedIndex = 0;
                    this.redblue.Checked=false ;
                    Sub_AddBill();
                }
            }
        }
        #endregion

      

        /// <summary>
        /// Draws a 1-pixel gray underline beneath each of the ten audit text boxes. The points use
        /// each box's Left, Top and Height, and they are drawn on panel2, so the lines only fall
        /// under the boxes when those boxes are laid out in panel2's coordinate space.
        /// </summary>
        private void Kf_SellOutBill_Paint(object sender, PaintEventArgs e)
        {
         
            System.Drawing.Graphics g;
            g = this.panel2.CreateGraphics();
            Pen aPen = new Pen(System.Drawing.Color.Gray);
            aPen.Width = 1;
            g.DrawLine(aPen, new System.Drawing.Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height),
                new System.Drawing.Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            g.DrawLine(aPen, new System.Drawing.Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height),
                new System.Drawing.Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            g.DrawLine(aPen, new System.Drawing.Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height),
                new System.Drawing.Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            g.DrawLine(aPen, new System.Drawing.Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height),
                new System.Drawing.Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            g.DrawLine(aPen, new System.Drawing.Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height),
                new System.Drawing.Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));

            g.DrawLine(aPen, new System.Drawing.Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height),
                new System.Drawing.Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            g.DrawLine(aPen, new System.Drawing.Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height),
              new System.Drawing.Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            g.DrawLine(aPen, new System.Drawing.Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height),
                new System.Drawing.Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            g.DrawLine(aPen, new System.Drawing.Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height),
              new System.Drawing.Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            g.DrawLine(aPen, new System.Drawing.Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height),
                new System.Drawing.Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
       

        }
        private void Sub_ControlLocation()
        {
        
        }

        /// <summary>
        /// Links each sum helper to its detail grid, its totals grid and its row-number column.
        /// Adding rows, deleting rows and showing a bill all depend on this having run first.
        /// </summary>
        private void Kf_SellOutBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = HSnoCol;//序号所在列
            oSumGrid.ogrdMain=this.grdMain;
            oSumGrid.oGridsum=this.grdSum;

            oSumGrid_Sub.NoCol=SecHSnoCol;//序号所在列
            oSumGrid_Sub.ogrdMain=this.grdSub;
            oSumGrid_Sub.oGridsum=this.grdSumSub;

            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;

        }

      
    
        /// <summary>
        /// Shows the first stored bill. If there is none, it opens a new bill instead, so an empty
        /// store leads straight into entry.
        /// </summary>
        private void Sub_First()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Show;
            this.BillOld = new ClsKf_SellOutBill();
            if (this.BillOld.GetFirstBill( ref ClsPub.sExeReturnInfo))
            {

                
                this.Sub_ShowBill();
            }
            else
                this.Sub_AddBill();
        }

        /// <summary>
        /// Moves relative to the bill number currently in txtHBillNo, reusing BillOld. If there is
        /// no earlier bill, the screen is left unchanged, but BillStatus is still set to Show.
        /// </summary>
        private void Sub_Prev()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Show;
            if (this.BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {

                this.Sub_ShowBill();
            }
        }
        /// <summary>
        /// Works the same way as Sub_Prev, in the forward direction. Sub_DeleteBill relies on it
        /// reading the number from the text box, not from BillOld.
        /// </summary>
        private void Sub_Next()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Show;
            if (this.BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }
        /// <summary>
        /// Loads the last bill into a fresh BillOld. Unlike Sub_First, finding no bill does not
        /// open a new one, and the screen keeps its old contents.
        /// </summary>
        private void Sub_Last()
        {
            this.BillStatus = ClsPub.Enum_BillStatus.Show;
            this.BillOld = new ClsKf_SellOutBill();
            if (this.BillOld.GetLastBill( ref ClsPub.sExeReturnInfo))
            {

                this.Sub_ShowBill();
            }
        }


        /// <summary>
        /// Checking runs four gates in order: the Check right, the shared precondition test (its
        /// reason is put in front of the message), CheckKF with argument 1, and finally CheckBill.
        /// A failure at any gate returns before the bill's check state is changed.
        /// </summary>
        private void Sub_CheckBill()
        {
	        //检查当前操作员是否有审核权限
	        if (ClsPub.Security_Log(Kf_SellOutBill.ModRightNameCheck,1,true,ClsPub.CurUserName)==false)
	        {//没有权限
		        return ;
	        }
	        string sError="";
	        if(!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld,ref sError))
	        {
		        MessageBox.Show(sError+"，不允许审核", "提示");
		        return;
	        }

            if (!BillOld.CheckKF(BillOld.omodel.HInterID,1, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

	        // Only on success is the bill redisplayed through Sub_ShowBill, which reloads it so
	        // the checker and check date appear.
	        if (BillOld.CheckBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
	        {

		        this.BillChange =true;
		        this.Sub_ShowBill();
	        }
	        else
	        {
		        MessageBox.Show("审核失败!原因:"+ClsPub.sExeReturnInfo,"提示");
	        }
        }

        /// <summary>
        /// Unchecking also requires the Check right. It then requires the current user to match the
        /// stored checker, then CheckKF with argument 9, then AbandonCheck, and stops at the first
        /// failure.
        /// </summary>
        private void Sub_AbandonCheck()
        {
	        //检查当前操作员是否有审核权限
	        if (ClsPub.Security_Log(Kf_SellOutBill.ModRightNameCheck,1,true,ClsPub.CurUserName)==false)
	        {//没有权限
		        return ;
	        }
	        string sError="";
	        if(!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker,ref sError))
	        {
		        MessageBox.Show("当前操作员与审核人不一致，不允许反审核！","提示");
		        return;
	        }
            if (!BillOld.CheckKF(BillOld.omodel.HInterID, 9, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

	        if (BillOld.AbandonCheck(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
	        {

		        this.BillChange =true;
		        this.Sub_ShowBill();
	        }
	        else
	        {
		        MessageBox.Show("反审核失败!原因:"+ClsPub.sExeReturnInfo,"提示");
	        }			
        }

        /// <summary>
        /// Closing requires the Close right and the shared close precondition. The reason from the
        /// precondition is shown ahead of the refusal text.
        /// </summary>
        private void Sub_CloseBill()
        {
            //检查当前操作员是否有关闭权限
            if (ClsPub.Security_Log(Kf_SellOutBill.ModRightNameClose,1,true,ClsPub.CurUserName)==false)
	        {//没有权限
		        return ;
	        }
	        string sError="";
	        if(!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld,ref sError))
	        {
		        MessageBox.Show(sError+"，不允许关闭", "提示");
		        return;
	        }

	        if (BillOld.CloseBill(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
	        {

		        this.BillChange =true;
		        this.Sub_ShowBill();
	        }
	        else
	        {
		        MessageBox.Show("关闭失败!原因:"+ClsPub.sExeReturnInfo,"提示");
	        }	
        }

        /// <summary>
        /// Reopening a closed bill is guarded by the Close right, the same right used for closing,
        /// and by its own precondition test.
        /// </summary>
        private void Sub_Cancel()
        {
            //检查当前操作员是否有关闭权限
            if (ClsPub.Security_Log(Kf_SellOutBill.ModRightNameClose,1,true,ClsPub.CurUserName)==false)
	        {//没有权限
		        return ;
	        }
	        string sError="";
	        if(!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld,ref sError))
	        {
		        MessageBox.Show(sError+"，不允许恢复", "提示");
		        return;
	        }

	        if (BillOld.CancelClose(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
	        {

		        this.BillChange =true;
		        this.Sub_ShowBill();
	        }
	        else
	        {
		        MessageBox.Show("恢复失败!原因:"+ClsPub.sExeReturnInfo,"提示");
	        }			
        }

        /// <summary>
        /// Voiding is guarded by the Delete right. After success the bill is reloaded, so the new
        /// status is what Sub_OperStatus sees.
        /// </summary>
        private void Sub_Cancelltion()
        {
            //检查当前操作员是否有删除权限
            if (ClsPub.Security_Log(Kf_SellOutBill.ModRightNameDelete,1,true,ClsPub.CurUserName)==false)
	        {//没有权限
		        return ;
	        }
	        string sError="";
	        if(!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld,ref sError))
	        {
		        MessageBox.Show(sError+"，不允许作废", "提示");
		        return;
	        }

	        if (BillOld.Cancelltion(BillOld.omodel.HInterID,ref ClsPub.sExeReturnInfo))
	        {

		        this.BillChange =true;
		        this.Sub_ShowBill();
	        }
	        else
	        {
		        MessageBox.Show("作废失败!原因:"+ClsPub.sExeReturnInfo,"提示");
	        }			
        }

        /// <summary>
        /// Restoring a voided bill is also guarded by the Delete right and follows the same order:
        /// rights, precondition, the call on BillOld, then redisplay on success.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            //检查当前操作员是否有删除权限
            if (ClsPub.Security_Log(Kf_SellOutBill.ModRightNameDelete, 1, true, ClsPub.CurUserName) == false)
            {//没有权限
                return;
            }
            string sError = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sError))
            {
                MessageBox.Show(sError + "，不允许恢复正常", "提示");
                return;
            }

            if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {

                this.BillChange = true;
                this.Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            }
        }

        #region 单据操作

        /// <summary>
        /// The New button resets the source-type list to its two entries with the first selected
        /// and clears the red flag before Sub_AddBill, so a new bill always starts as a blue bill
        /// with the first source type.
        /// </summary>
        private void xz_Click(object sender, System.EventArgs e)
        {
            this.cmbSourceBillType.Items.Clear();
            this.cmbSourceBillType.Items.Add("发货通知单");
            this.cmbSourceBillType.Items.Add("手工录入");
            this.cmbSourceBillType.SelectedIndex = 0;
            this.redblue.Checked = false; 
            Sub_AddBill();
        }


        /// <summary>
        /// The Edit, Delete, Save, Abandon and Check buttons below each forward straight to the
        /// matching Sub_ method, which does all the checks.
        /// </summary>
        private void xg_Click(object sender, System.EventArgs e)
        {
            Sub_EditBill();
        }

        private void sc_Click(object sender, System.EventArgs e)
        {
            Sub_DeleteBill();

        }

        private void bc_Click(object sender, System.EventArgs e)
        {
            Sub_SaveBill();
        }

        private void fq_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, System.EventArgs e)
        {
            Sub_CheckBill();

        }
        #endregion

        /// <summary>
        /// The Uncheck, Close, Reopen, Void and Restore buttons likewise just forward to their Sub_
        /// methods.
        /// </summary>
        private void qsh_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCheck();
        }

        private void gb_Click(object sender, System.EventArgs e)
        {
            Sub_CloseBill(); 
        }

        private void hf_Click(object sender, System.EventArgs e)
        {
            Sub_Cancel();
        }

        private void zf_Click(object sender, System.EventArgs e)
        {
            Sub_Cancelltion();
        }

        private void zc_Click(object sender, System.EventArgs e)
        {
            Sub_AbandonCancelltion();
        }

        /// <summary>
        /// The four navigation buttons map to First, Prev, Next and Last.
        /// </summary>
        private void sz_Click(object sender, System.EventArgs e)
        {
            Sub_First();
        }

        private void syz_Click(object sender, System.EventArgs e)
        {
            Sub_Prev();
        }


        private void xyz_Click(object sender, System.EventArgs e)
        {
            Sub_Next();
        }

        private void mz_Click(object sender, System.EventArgs e)
        {
            Sub_Last();
        }

        /// <summary>
        /// The Exit button closes the form. No unsaved-change prompt is raised here.
        /// </summary>
        private void tc_Click(object sender, System.EventArgs e)
        {//关闭
            this.Close();
        }
    }
}
