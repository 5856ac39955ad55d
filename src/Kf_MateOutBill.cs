/*
 * Drives the editing form for one material issue bill: the header sits in gbUp, the detail lines
 * in grdMain with totals in grdSum, and the barcode lines in grdSub with totals in grdSumSub.
 * BillOld holds the bill as last read from the database, keyed by BillOld.omodel.HInterID, and
 * every show, check, close and cancel action works on that key. BillNew is rebuilt from the
 * controls on each save. BillStatus (browse, create or update) decides through Sub_OperStatus
 * which toolbar buttons are enabled and whether the header and grid can be edited. timer1 fires
 * once after the form opens and either shows the bill or starts a new one. Red bills hold positive
 * quantities in the grid and negative ones in storage, and the save and show routines convert
 * between the two.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DBUtility;
using BLL;
using Pub_Class;
using System.Data.SqlClient;
using System.Data;
using Model;
using DAL;


namespace WarM
{
    public partial class Kf_MateOutBill : System.Windows.Forms.Form
    {
        /// <summary>
        /// InitializeComponent only creates the controls; grdMain and grdSub get their columns
        /// later, when initGrid and initGrid_Sub run from Sub_ClearBill.
        /// </summary>
        public Kf_MateOutBill()
        {
            InitializeComponent();
        }

        #region 对象、变量区域
        #region grdMain行索引
        /// <summary>
        /// Column indexes into grdMain. initGrid sets ColumnCount to 55, so every index here must
        /// stay in the range 0 to 54. Sub_ShowBill, Sub_SaveBill, Sub_WriteInForm, Sub_GridKey and
        /// ProcessCmdKey all read and write cells through these constants, so changing one number
        /// moves that field for every reader and writer together. HTagCol receives "*" on each row
        /// filled from stored or selected data.
        /// </summary>
        public const short HTagCol = 0;
        /// <summary>
        /// The grid's sequence column. Kf_MateOutBill_Load sets oSumGrid.NoCol to 1, the same index
        /// as this column.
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
        /// <summary>
        /// Quantity due. It is copied to and from storage unchanged and is never negated for red
        /// bills, unlike HQtyCol and HMoneyCol.
        /// </summary>
        public const short HQtyMustCol = 16;
        /// <summary>
        /// Actual quantity as the user sees it. It always holds a positive number in the grid.
        /// Sub_SaveBill negates it for red bills and Sub_ShowBill negates it back, so a stored -5
        /// shows as 5.
        /// </summary>
        public const short HQtyCol = 17;
        public const short HPriceCol = 18;
        public const short HMoneyCol = 19;
        /// <summary>
        /// Per-row warehouse ID. Sub_SaveBill refuses a filled row whose value here is 0.
        /// cmdHWHID_Click, Sub_GridKey and Sub_WriteInForm fill it.
        /// </summary>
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
        /// <summary>
        /// The highest index in grdMain. It is one below the ColumnCount of 55 set in initGrid.
        /// </summary>
        public const short HSecUnitIDCol = 54;
        #endregion
        #region grdSub行索引
        /// <summary>
        /// Column indexes into grdSub, the barcode grid. initGrid_Sub sets ColumnCount to 15, so
        /// the indexes run from 0 to 14. Sub_ShowBill_Sub fills them from BillOld.DetailSubColl.
        /// </summary>
        public const short SecHTagCol = 0;
        public const short SecHSnoCol = 1;
        public const short SecHMaterIDCol = 2;
        public const short SecHMaterNumberCol = 3;
        public const short SecHMaterNameCol = 4;
        public const short SecHMaterModelCol = 5;
        public const short SecHBarCodeCol = 6;
        /// <summary>
        /// The only grdSub column that initGrid_Sub passes to initGridLast as a column to total.
        /// </summary>
        public const short SecHQtyCol = 7;
        public const short SecHWhIDCol = 8;
        public const short SecHWhNumberCol = 9;
        public const short SecHWhNameCol = 10;
        public const short SecHSourceInterIDCol = 11;
        public const short SecHSourceEntryIDCol = 12;
        public const short SecHSourceBillTypeCol = 13;
        public const short SecHSourceBillNoCol = 14;

        #endregion
        #region 功能权限
        /// <summary>
        /// Bill code passed to ClsPub_BLL.GetBillSource and to Gy_OpenTmp.sBillName. It keys both
        /// the source bill types offered and the print templates offered.
        /// </summary>
        public const string ModName = "1204";               //单据代码
        /// <summary>
        /// Used as the window title, the caption label text and the template dialog's sBillModel.
        /// </summary>
        public const string ModCaption = "领用单";          //单据名称
        public const string ModRightName = "Kf_MateOutBill";
        public const string ModRightNameEdit = "Kf_MateOutBill_Edit";
        /// <summary>
        /// Permission name that Sub_CheckBill and Sub_AbandonCheck pass to ClsPub.Security_Log.
        /// Both directions of checking share this single right.
        /// </summary>
        public const string ModRightNameCheck = "Kf_MateOutBill_Check";
        /// <summary>
        /// Permission name that Sub_CloseBill and Sub_Cancel pass to Security_Log before closing or
        /// reopening.
        /// </summary>
        public const string ModRightNameClose = "Kf_MateOutBill_Close";
        /// <summary>
        /// Permission name that Sub_Cancelltion and Sub_AbandonCancelltion pass to Security_Log
        /// before marking a bill void or restoring it.
        /// </summary>
        public const string ModRightNameDelete = "Kf_MateOutBill_Delete";
        public const string ModRightNameMoney = "Kf_MateOutBill_Money";
        public const string ModRightNameQty = "Kf_MateOutBill_Qty";
        #endregion
        /// <summary>
        /// Bill built from the controls. Sub_SaveBill replaces it with a fresh instance on every
        /// save, so nothing carries over between attempts. Sub_AddBill and Sub_CopyBill read its
        /// BillType to get a new bill number.
        /// </summary>
        public ClsKf_MateOutBill BillNew = new ClsKf_MateOutBill();
        /// <summary>
        /// Bill as last loaded. Its omodel.HInterID is the key for every reload and status action.
        /// Sub_AddBill, Sub_First, Sub_Last and a successful delete replace it with an empty
        /// instance, which resets that key.
        /// </summary>
        public ClsKf_MateOutBill BillOld = new ClsKf_MateOutBill();

        /// <summary>
        /// Set to true after each database change this form attempts, including a failed delete. It
        /// is public, so other code holding the form can read it.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Totals helper for grdMain and grdSum. Kf_MateOutBill_Load binds it. It carries
        /// EditStatus, OldCell and Changelock, which the grid handlers read and write.
        /// </summary>
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// Totals helper for grdSub and grdSumSub. Kf_MateOutBill_Load binds it, and
        /// Sub_ShowBill_Sub refreshes it.
        /// </summary>
        ClsGridViewSum oSumGrid_Sub = new ClsGridViewSum();
        /// <summary>
        /// Current mode of the form. Sub_OperStatus switches on it, Sub_SaveBill chooses between
        /// AddBill and ModifyBill by it, and timer1_Tick reads it to pick between showing and
        /// creating.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;
        public long KeyID = 0;
        /// <summary>
        /// True only in create and update modes, as set by Sub_OperStatus. Sub_GridKey and
        /// grdMain_CellLeave return at once while it is false, and grdMain_CellBeginEdit hands it
        /// to AllowEdit.
        /// </summary>
        public bool grdStatus;
        /// <summary>
        /// ProcessCmdKey resets this on every key and sets it to true when Enter arrives while a
        /// grdMain cell is in edit mode.
        /// </summary>
        private bool enterkey;
        /// <summary>
        /// Returns the form to a blank bill. It clears the gbUp controls through Xt_BaseBillFun,
        /// puts the current user in the maker label, blanks the other audit labels and rebuilds
        /// both grids. initGrid reads redblue.Checked to choose the red or normal grid style, so
        /// callers set that flag before calling this method.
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
            // Each lookup view is created once and reused across calls. oEmp serves five header
            // fields and oUnit serves two unit columns per row, so each field copies from omodel
            // right after its own GetInfoByID, before the next lookup overwrites it.
            DAL.ClsGy_Warehouse_View oWh = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsIF_Warehouse_View oWhSub = new DAL.ClsIF_Warehouse_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Property_View oPro = new DAL.ClsIF_Property_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_StockPlace_View oSP = new DAL.ClsIF_StockPlace_View();
            DAL.ClsIF_StockPlaceGroup_View oSPGroup = new DAL.ClsIF_StockPlaceGroup_View();
            // Reloads header and detail lines from the database by HInterID. This also serves as
            // the refresh after check, close and cancel actions. On failure it shows the returned
            // reason and leaves the form as it was.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //红蓝字先定，清空时表格按它重建
            redblue.Checked = BillOld.omodel.HRedBlueFlag;
            // The blank form is laid down after the successful read, so every control below is
            // filled from BillOld and nothing from the previous bill remains.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Stored IDs are turned back into display names. Text gets the name and Tag gets the
            // ID as a string, which Sub_SaveBill later reads back with ClsPub.isLong. When the
            // lookup fails, only Text is blanked and Tag is left as it is.
            if (oWh.GetInfoByID(BillOld.omodel.HWHID) == true)
            {
                txtHWHID.Text = oWh.omodel.HName;
                txtHWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
            // txtHEmpID sits in P1, not in gbUp, and is hidden. It is still filled here, so the
            // employee ID round-trips through save.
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
            // Audit values are copied as plain strings. Sub_OperStatus reads txtHChecker,
            // txtHCloseMan and txtHDeleteMan right after this to decide the buttons and the stamp
            // picture.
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
            // i counts detail lines. A row is added whenever i has reached RowCount - 1, so one
            // row past the last filled row always stays free. For example, with one starting row
            // and three lines, rows are added at i = 0, 1 and 2, which leaves four rows with the
            // last one blank.
            foreach (ClsKf_MateOutBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // Tags the row as filled from stored data. Rows added later by F7 or Enter lookups
                // do not get this tag.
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
                // Each ID column is written before its lookup. A stale or deleted reference keeps
                // its ID and shows blank number and name cells.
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
                // Quantity due is shown exactly as stored, with no sign change, even for red
                // bills.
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
                // Price is never negated. For red bills only quantity and money carry the sign.
                grdMain.Rows[i].Cells[HPriceCol].Value = oSub.HPrice.ToString();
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
                // The same stock place view oSP serves both HSPID and HSCSPID. Each result is
                // copied before the next call.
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
                // Purchase order and sales order links are copied as stored. The initGrid settings
                // hide all of these columns except the purchase order ID.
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
            // Totals are redrawn only after all rows are written. Sub_OperStatus runs last because
            // its browse branch reads the audit labels filled above.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }



        #endregion
        #region 按钮事件

        #region 编辑事件
        /// <summary>
        /// Switches the loaded bill into update mode. It reloads from the database first, so the
        /// checks use the current stored state rather than what the form shows. Then it rejects, in
        /// order: a bill that has a checker, a bill with HBillStatus above 1, and anything
        /// Fun_AllowEditBill refuses. The grid keeps its displayed rows, and only the mode and the
        /// updater label change.
        /// </summary>
        private void Sub_EditBill()
        {

            string Err = "";
            // A failed reload shows a fixed message; the reason returned in Err is not shown.
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Err))   //显示单据
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }


            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                return;
            }

            // Any status value above 1 blocks editing. For example, 2 is refused, while 0 or 1
            // pass on to the next check.
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                return;
            }

            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref Err))   //单据是否允许修改
            {
                MessageBox.Show(Err + "，不允许修改", "提示");
                return;
            }

            // Setting update before Sub_OperStatus makes it unlock gbUp, enable the row and save
            // buttons, and set grdStatus to true.
            BillStatus = ClsPub.Enum_BillStatus.update;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            // The bill number is locked in update mode because Sub_SaveBill keeps the existing
            // HInterID and only rewrites the record.
            txtHBillNo.Enabled = false;
        }
        #endregion
        #region 删除事件
        /// <summary>
        /// Deletes the loaded bill after the same checks as Sub_EditBill plus Fun_AllowDeleteBill
        /// and a confirmation prompt. After a successful delete it moves to a neighbouring bill
        /// found by the number still shown in txtHBillNo.
        /// </summary>
        private void Sub_DeleteBill()
        {

            string Err = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref Err))   //显示单据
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

            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref Err))   //单据是否允许删除
            {
                MessageBox.Show(Err + "，不允许删除", "提示");
                return;
            }

            if (MessageBox.Show("确定要删除当前单据？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    // BillChange is set before the failure message, so the flag is true after any
                    // delete attempt that reached the database.
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // With a fresh BillOld the key is 0. Sub_Next then searches relative to the
                    // deleted bill's number, which is still in txtHBillNo. If nothing follows,
                    // Sub_Prev tries the bill before it. If both fail, the form is cleared. For
                    // example, deleting the newest bill lands on the one before it.
                    BillOld = new ClsKf_MateOutBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_Prev();
                    }
                    if (BillOld.omodel.HInterID == 0)
                    {
                        Sub_ClearBill();
                    }

                    // Browse is set again here because Sub_ClearBill does not touch BillStatus,
                    // and Sub_Next and Sub_Prev only set it on their own path.
                    BillStatus = ClsPub.Enum_BillStatus.browse;
                    Sub_OperStatus();
                }
            }
        }
        #endregion
        #region 表头按钮
        /// <summary>
        /// Stores grdMain's current column layout under the form's name. mrlk_Click resets it with
        /// DefaultGridView, and the closing handler calls SaveGrid again.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Row insertion and deletion go through the totals helper, which is bound to grdMain and
        /// grdSum, so both grids stay in step.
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
        #endregion
        #region 暂存事件
        /// <summary>
        /// Discards unsaved edits only while creating or updating; in browse mode nothing happens.
        /// Confirming starts a new blue bill rather than returning to the bill that was being
        /// edited.
        /// </summary>
        private void Sub_AbandonBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.create || BillStatus == ClsPub.Enum_BillStatus.update)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.OK)
                {
                    redblue.Checked = false;
                    Sub_AddBill();
                }

            }
        }
        #endregion
        #region 窗体事件

        #region 窗口绘制 Paint
        /// <summary>
        /// Draws a one-pixel gray line under each of the ten audit labels on panel2. Each line runs
        /// from the label's Left to Left + Width at Top + Height. The lines are drawn on the form's
        /// Paint event through panel2.CreateGraphics, not inside panel2's own painting.
        /// </summary>
        private void Kf_MateOutBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = panel2.CreateGraphics();
            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Gray);
            p.Width = 1;
            g.DrawLine(p, new System.Drawing.Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new System.Drawing.Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new System.Drawing.Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new System.Drawing.Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new System.Drawing.Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new System.Drawing.Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new System.Drawing.Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new System.Drawing.Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new System.Drawing.Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new System.Drawing.Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new System.Drawing.Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new System.Drawing.Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }
        #endregion
        #region 控件位置设置
        /// <summary>
        /// The body is empty. timer1_Tick calls it once before the first bill is shown.
        /// </summary>
        private void Sub_ControlLocation()
        {

        }
        #endregion

        #region 窗口加载 Load
        /// <summary>
        /// Binds the two totals helpers to their grid pairs. These bindings must be in place before
        /// any SetSumGrid, AddRow or DelRow call, and timer1_Tick and the grid events make those
        /// calls.
        /// </summary>
        private void Kf_MateOutBill_Load(object sender, EventArgs e)
        {
            oSumGrid.NoCol = 1;
            oSumGrid.ogrdMain = grdMain;
            oSumGrid.oGridsum = grdSum;


            oSumGrid_Sub.NoCol = 1;
            oSumGrid_Sub.ogrdMain = grdSub;
            oSumGrid_Sub.oGridsum = grdSumSub;
            // The window title and the caption label both come from ModCaption, so the design-time
            // texts are replaced.
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }
        #endregion

        #region 首张 Sub_First()
        /// <summary>
        /// Starts from an empty BillOld and loads the first stored bill. When none exists, it falls
        /// back to a new blank bill in create mode.
        /// </summary>
        private void Sub_First()
        {
            BillStatus = ClsPub.Enum_BillStatus.browse;
            BillOld = new ClsKf_MateOutBill();

            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        #endregion
        #region 上张 Sub_Prev()
        /// <summary>
        /// Moves relative to the bill number shown in txtHBillNo. When there is no earlier bill,
        /// nothing is shown and no message appears, but BillStatus has already been set to browse.
        /// </summary>
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.browse;
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        #endregion
        #region 下张 Sub_Next()
        /// <summary>
        /// Same as Sub_Prev in the other direction. Sub_DeleteBill relies on it, and if it finds
        /// nothing, BillOld's key stays 0.
        /// </summary>
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.browse;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        #endregion
        #region 末张 Sub_Last()
        /// <summary>
        /// Unlike Sub_First, it has no fallback. When no bill exists, the emptied BillOld stays in
        /// place and the form keeps its contents.
        /// </summary>
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.browse;
            BillOld = new ClsKf_MateOutBill();

            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        #endregion

        #region 审核单据 Sub_CheckBill()
        /// <summary>
        /// Checks the loaded bill in four steps: the permission log, Fun_AllowCheckBill, the stock
        /// step CheckKF with 1, and then CheckBill. Each step returns early on failure. On success
        /// the bill is reloaded, which fills the checker label and switches the stamp picture.
        /// </summary>
        private void Sub_CheckBill()
        {

            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string Err = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref Err))   //是否允许审核
            {
                MessageBox.Show(Err + "，不允许审核", "提示");
                return;
            }

            // The stock step runs before the bill is marked checked. The same call takes 9 in
            // Sub_AbandonCheck.
            if (!BillOld.CheckKF(BillOld.omodel.HInterID, 1, ref ClsPub.sExeReturnInfo))   //审核库存
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)) //审核单据
            {
                BillChange = true;

                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        #endregion
        #region 反审核 Sub_AbandonCheck()
        /// <summary>
        /// Reverses a check. It first calls the Fun_AllowAbandonCheckBill overload that takes the
        /// stored checker name and reports a mismatch between operator and checker. It then calls
        /// the overload that takes the whole bill. CheckKF with 9 runs before AbandonCheck, the
        /// reverse of the order in Sub_CheckBill.
        /// </summary>
        private void Sub_AbandonCheck()
        {

            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string Err = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref Err))   //是否允许反审核
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                return;
            }
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref Err))   //是否允许反审核
            {
                MessageBox.Show(Err + "，不允许反审核", "提示");
                return;
            }
            if (!BillOld.CheckKF(BillOld.omodel.HInterID, 9, ref ClsPub.sExeReturnInfo))   //反审核库存
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }

            if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo)) //反审核单据
            {
                BillChange = true;
                Sub_ShowBill();
            }
            else
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
        }
        #endregion
        #region 关闭
        /// <summary>
        /// Closes the loaded bill after the close permission and Fun_AllowCloseBill pass. The
        /// reload fills txtHCloseMan, and Sub_OperStatus then shows the closed stamp and disables
        /// check, uncheck, edit and delete.
        /// </summary>
        private void Sub_CloseBill()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string Err = "";

            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref Err))   //是否允许关闭
            {
                MessageBox.Show(Err + "，不允许关闭", "提示");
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
                return;
            }

        }
        #endregion
        #region 反关闭
        /// <summary>
        /// Reopens a closed bill through CancelClose. It uses the same permission as closing, and
        /// the reload clears the closed state shown on the form.
        /// </summary>
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string Err = "";

            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref Err))
            {
                MessageBox.Show(Err + "，不允许恢复", "提示");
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
                return;
            }
        }
        #endregion
        #region 作废
        /// <summary>
        /// Marks the bill void through Cancelltion. Once txtHDeleteMan is filled by the reload, the
        /// browse branch of Sub_OperStatus disables every edit and status button and shows the
        /// deleted stamp.
        /// </summary>
        private void Sub_Cancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }

            string Err = "";

            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref Err))
            {
                MessageBox.Show(Err + "，不允许作废", "提示");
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
                return;
            }
        }
        #endregion
        #region 恢复正常
        /// <summary>
        /// Restores a void bill. Its failure message uses the same wording as a failed void.
        /// </summary>
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string Err = "";

            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref Err))
            {
                MessageBox.Show(Err + "，不允许恢复正常", "提示");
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
                return;
            }
        }
        #endregion


        #region 按钮
        /// <summary>
        /// Clears the red flag before Sub_AddBill, because the rebuilt grid and source list take
        /// their style and contents from redblue.Checked.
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

        /// <summary>
        /// The bool returned by Sub_SaveBill is not needed here; every outcome has already been
        /// shown to the user in a message box.
        /// </summary>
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
        /// Calls Sub_CloseBill, the same routine the 关闭 menu item calls.
        /// </summary>
        private void gb_Click(object sender, EventArgs e)
        {
            Sub_CloseBill();
        }

        /// <summary>
        /// Calls Sub_Cancel, which reopens a closed bill.
        /// </summary>
        private void hf_Click(object sender, EventArgs e)
        {
            Sub_Cancel();
        }

        /// <summary>
        /// Calls Sub_Cancelltion, which marks the bill void.
        /// </summary>
        private void zf_Click(object sender, EventArgs e)
        {
            Sub_Cancelltion();
        }

        /// <summary>
        /// Calls Sub_AbandonCancelltion, which restores a void bill.
        /// </summary>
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
        /// Close raises FormClosing, and that handler saves grdMain's column layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #endregion
        #endregion
        #region 业务界面事件


        //控制 表头可编辑性
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Locks or unlocks only the gbUp controls. The hidden P1 controls outside gbUp, such
            // as txtHEmpID and txtHMaterID, are unaffected. The grid background switches between
            // ClsPub.EditColor and ClsPub.ViewColor, so the mode is visible.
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
        /// Turns the displayed bill into a new one. The header and grid values stay, the mode
        /// becomes create and a new bill number is issued. Because the mode is create, Sub_SaveBill
        /// calls AddBill and does not copy BillOld's HInterID, so the source bill is left
        /// untouched. The audit labels are reset as for a new bill.
        /// </summary>
        private void Sub_CopyBill()
        {
            BillStatus = ClsPub.Enum_BillStatus.create;
            Sub_OperStatus();

            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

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

            // Hands SetDataGrid the tag column, HPOOrderEntryIDCol (37), the last row index,
            // HCloseTypeCol (51) and an empty string. The cells it writes are decided inside
            // Xt_BaseBillFun.
            Xt_BaseBillFun.SetDataGrid(grdMain, HTagCol, HPOOrderEntryIDCol, grdMain.Rows.Count - 1, HCloseTypeCol, "");

        }

        /// <summary>
        /// Calls Sub_CopyBill, like the 复制单据 menu item.
        /// </summary>
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();

        }
        #endregion 按钮


        #region 定时触发器 Timer来代替本窗体的Form_load事件
        /// <summary>
        /// Disables itself first, so its body runs only once. It then acts as the real start-up. In
        /// browse mode it shows the bill whose HInterID was placed in BillOld before this tick. In
        /// any other mode it starts a new bill and redraws the totals.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Enabled = false;

            Sub_ControlLocation();

            if (BillStatus == ClsPub.Enum_BillStatus.browse)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }

        }
        #endregion

        #region 窗体关闭前事件 Form_FormClosing
        /// <summary>
        /// Sets BillStatus to create and then saves grdMain's column layout under the form name.
        /// Closing is never cancelled here.
        /// </summary>
        private void Kf_MateOutBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.create;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        #endregion Form_FormClosing 窗体关闭前事件

        #region 单据操作
        #region 新增操作
        /// <summary>
        /// Starts a new bill. Both bill objects are replaced, so BillOld's key becomes 0. The mode
        /// is set and Sub_OperStatus applied before the form is cleared. Then a number is generated
        /// from BillNew.BillType and focus moves to the number box for editing.
        /// </summary>
        private void Sub_AddBill()
        {

            BillNew = new ClsKf_MateOutBill();
            BillOld = new ClsKf_MateOutBill();
            BillStatus = ClsPub.Enum_BillStatus.create;
            Sub_OperStatus();

            Sub_ClearBill();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();

        }
        #endregion
        #region 操作状态
        /// <summary>
        /// Maps BillStatus to the enabled state of each toolbar button and to the stamp picture
        /// pic1. In browse mode the decision reads the audit labels, so they must already be
        /// filled. Create and update set the same states, differing only in how Sub_SaveBill later
        /// writes the bill.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.browse:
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
                    // The red/blue toggle is disabled while browsing, so redblue_Click can only
                    // run in create or update mode.
                    redblue.Enabled = false;
                    // With no checker, the bill can be checked, edited and deleted, and no stamp
                    // shows. A close man without a checker also lands in this branch.
                    if (txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;

                        pic1.Visible = false;
                        pic1.Image = null;

                    }
                    else
                    {
                        // Checked and not closed: only uncheck stays available, and the checked
                        // picture loads from AppPath/Pic. Image.FromFile throws if that file is
                        // missing.
                        if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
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
                            // Checked and closed: checking, unchecking, editing and deleting are
                            // all disabled, and the closed picture is shown.
                            sh.Enabled = false;
                            qsh.Enabled = false;
                            xg.Enabled = false;
                            sc.Enabled = false;
                            pic1.Visible = true;
                            pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                        }
                    }
                    // A void mark overrides the branches above. Every edit and status button is
                    // disabled and the deleted picture replaces any checked or closed stamp.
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
                    Sub_LrtextStatus(false);
                    grdStatus = false;

                    break;
                case ClsPub.Enum_BillStatus.create:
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

                    // Header and grid are unlocked, and grdStatus lets Sub_GridKey and CellLeave
                    // act.
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    redblue.Enabled = true;



                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.update:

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

        #region 检查允许保存表头
        /// <summary>
        /// Validates before saving, stopping at the first failure and focusing the field to fix.
        /// Department, keeper and requisitioner must have a non-zero ID in Tag; the designer's
        /// initial Tag of "0" counts as not chosen. Then the bill number must be non-blank and not
        /// already taken, and at least one grid row must hold a material. The header warehouse and
        /// the salesman are not required here.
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
                MessageBox.Show("领料员没有选择！", "提示");
                txtHSecManagerID.Focus();
                return false;
            }

            if (ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }
            // The duplicate check receives the mode and BillOld's HInterID along with the trimmed
            // number, so it can tell the bill being edited apart from another bill with the same
            // number.
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");

                return false;
            }

            // bHasRow is set true when at least one row is not empty, so the check passes with any
            // filled row.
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
        #region 保存单据
        /// <summary>
        /// Builds BillNew from the form and stores it. Header validation comes first, then the year
        /// and period check. Rows are converted one by one, and the per-row checks for unit,
        /// quantity and warehouse can abort midway. On success the bill is reloaded from the
        /// database in browse mode.
        /// </summary>
        private bool Sub_SaveBill()
        {
            ClsKf_MateOutBillSub mod2 = new ClsKf_MateOutBillSub();
            BillNew = new ClsKf_MateOutBill();
            lblCaption.Focus();//鼠标焦点，防止传值过程中表头或表体发生变化后，未来得及保存instance中

            if (!Sub_AllowSave())   // 检查允许保存表头
                return false;

            //写表头
            if (BillStatus == ClsPub.Enum_BillStatus.update)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == ClsPub.Enum_BillStatus.copy)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;

            //写表头的取业务年、期
            int iYear = 0, iPeriod = 0;
            bool _Success;
            string Err = "";
            // The business year and period come from the bill date. A date outside an allowed
            // period stops the save with the returned reason.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref Err))
            {
                MessageBox.Show(Err, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Supplier and transfer warehouse are always stored as 0 on this bill.
            BillNew.omodel.HSupID = 0;
            // IDs come from each TextBox Tag via isLong, not from the displayed text. A name typed
            // without picking a record therefore saves whatever ID the Tag already holds.
            BillNew.omodel.HWHID = ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HSCWHID = 0;
            BillNew.omodel.HEmpID = ClsPub.isLong(txtHEmpID.Tag);
            BillNew.omodel.HManagerID = ClsPub.isLong(txtHManagerID.Tag);
            BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
            BillNew.omodel.HRedBlueFlag = redblue.Checked;
            BillNew.DetailColl = new List<ClsKf_MateOutBillSub>(); ;

            //明细表
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                // Only rows with a non-zero material ID are saved. HEntryID is the grid position
                // plus one, so blank rows leave gaps. For example, filled rows 0 and 2 become
                // entries 1 and 3.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Model.ClsKf_MateOutBillSub mod = new ClsKf_MateOutBillSub();

                    mod.HEntryID = i + 1;
                    mod.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    mod.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    mod.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    mod.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    mod.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    mod.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    mod.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    mod.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    mod.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    mod.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);


                    mod.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    mod.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    mod.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    mod.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    mod.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    // The unit check runs per saved row and reports the row as a 1-based number,
                    // matching HEntryID.
                    if (mod.HUnitID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，计量单位没有选择");
                        return false;
                    }
                    mod.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    mod.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // The quantity must be positive as entered, for both red and blue bills. The
                    // sign for red bills is applied only afterwards.
                    if (mod.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    // For red bills quantity and money are stored negated; price is not. For
                    // example, 5 units at a price of 20 with money 100 are stored as -5 and -100,
                    // with the price still 20.
                    if (redblue.Checked)
                    {
                        mod.HQty = -mod.HQty;
                        mod.HMoney = -ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }
                    else
                    {
                        mod.HQty = mod.HQty;
                        mod.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }

                    mod.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);

                    mod.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    // Each saved row needs its own warehouse; the header warehouse is not used as
                    // a fallback here.
                    if (mod.HWHID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，仓库没有选择");
                        return false;
                    }
                    // Transfer warehouse on each row is always 0, matching the header's HSCWHID.
                    mod.HSCWHID = 0;

                    mod.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);

                    mod.HSCSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCSPIDCol].Value);
                    mod.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);


                    mod.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);

                    mod.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    mod.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    mod.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    mod.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    mod.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    mod.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);


                    BillNew.DetailColl.Add(mod);
                }
            }

            // Create inserts a new record. Every other mode, including copy if it is ever set,
            // modifies the record keyed by the HInterID taken from BillOld above.
            if (BillStatus == ClsPub.Enum_BillStatus.create)
            {
                //执行插入操作
                _Success = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                //执行修改操作
                _Success = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (_Success)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an insert, BillOld takes the new key from BillNew, which AddBill is
                // expected to fill, so Sub_ShowBill can reread the stored bill, including its
                // audit fields.
                if (BillStatus == ClsPub.Enum_BillStatus.create)
                {
                    BillStatus = ClsPub.Enum_BillStatus.browse;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.update)
                {
                    BillStatus = ClsPub.Enum_BillStatus.browse;
                    Sub_ShowBill();
                }
                // Sub_ShowBill already ran Sub_OperStatus. This second call covers any mode that
                // reaches here without a reload.
                Sub_OperStatus();
                return true;
            }
            else
            {
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示"); return false;
            }

        }
        #endregion

        #endregion
        #region 表格事件
        #region 列表格产生
        /// <summary>
        /// Rebuilds grdMain's columns and drops its rows. Xt_BaseBillFun.initGridFst applies the
        /// shared grid setup using this form's name as the key. The column titles, hidden columns
        /// and total columns are then set by index. Finally the source bill types for the current
        /// red flag are reloaded into cmbSourceBillType.
        /// </summary>
        private void initGrid()
        {
            #region 列头设置
            // 55 columns, matching the constants HTagCol (0) through HSecUnitIDCol (54).
            grdMain.ColumnCount = 55;


            //设置行列标题
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            //设置列头的列标题
            grdMain.Columns[HMaterIDCol].HeaderText = "物料ID";
            // The headers are set after initGridFst, so these texts replace whatever that call
            // sets up.
            grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            grdMain.Columns[HPropertyNumberCol].HeaderText = "辅助属性代码";
            grdMain.Columns[HPropertyNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            grdMain.Columns[HSecUnitNameCol].HeaderText = "辅助计量单位名称";
            grdMain.Columns[HSecUnitRateCol].HeaderText = "换算率";
            grdMain.Columns[HSubjoinCol].HeaderText = "附加属性";
            grdMain.Columns[HColorCol].HeaderText = "颜色";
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



            //设置隐藏列
            grdMain.Columns[HTagCol].Visible = false;
            // IDs, stock places, batch, property, secondary unit, source links and close fields
            // are hidden. The user sees material, unit, quantity, price, money and warehouse.
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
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
            grdMain.Columns[HSubjoinCol].Visible = false;
            grdMain.Columns[HColorCol].Visible = false;
            grdMain.Columns[HUnitIDCol].Visible = false;
            grdMain.Columns[HWHIDCol].Visible = false;
            grdMain.Columns[HSCWHIDCol].Visible = false;
            grdMain.Columns[HSCWHNumberCol].Visible = false;
            grdMain.Columns[HSCWHNameCol].Visible = false;

            grdMain.Columns[HPOOrderEntryIDCol].Visible = false;
            grdMain.Columns[HPOOrderBillNoCol].Visible = false;
            grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            grdMain.Columns[HSeOrderBillNoCol].Visible = false;
            grdMain.Columns[HPOOrderInterIDCol].Visible = false;

            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;
            #endregion
            #region 加总行列设置
            //设置汇总列
            string FStr, SStr;
            // These are column indexes passed to initGridLast. The first list, FStr, names HQtyCol twice.
            // The second list, SStr, names quantity, quantity due and money.
            FStr = HQtyCol + "," + HMaterNumberCol + "," + HPropertyNumberCol + "," + HSecUnitNumberCol + "," + HSecUnitRateCol + "," + HUnitNumberCol + "," + HQtyCol + "," + HPriceCol + "," + HMoneyCol + ","
               + HWHNumberCol + "," + HSPNumberCol + "," + HSCSPNumberCol + "," + HSPGroupNumberCol + "," + HBatchNoCol + "," + HPOOrderInterIDCol + "," + HPOOrderEntryIDCol + "," + HPOOrderBillNoCol + "," + HSeOrderInterIDCol + "," + HSeOrderEntryIDCol + "," + HSeOrderBillNoCol + "," + HRemarkCol;
            // Actual quantity, quantity due and money.
            SStr = HQtyCol + "," + HQtyMustCol + "," + HMoneyCol;
            Xt_BaseBillFun.initGridLast(FStr, SStr, oSumGrid);

            // The sum helper styles grdMain differently for red bills. This is the reason the red
            // flag must be set before Sub_ClearBill or initGrid runs.
            if (redblue.Checked)
                oSumGrid.SetGridRedMain();
            else
                oSumGrid.SetGridMain();

            //数据源
            BLL.ClsPub_BLL.GetBillSource(ModName, redblue.Checked, cmbSourceBillType);
            // Picks the first source type after GetBillSource refills the combo. This needs at
            // least one item; ComboBox throws when index 0 is set on an empty list.
            cmbSourceBillType.SelectedIndex = 0;
            #endregion
        }
        #endregion
        /// <summary>
        /// Rebuilds the barcode grid. The layout key is the form name plus "1", so its saved layout
        /// stays separate from grdMain's. The grid is forced read-only, because it is only filled
        /// from stored barcode records.
        /// </summary>
        private void initGrid_Sub()
        {
            #region 列头设置
            grdSub.ColumnCount = 15;


            //设置行列标题
            Xt_BaseBillFun.initGridFst(grdSub, this.Name + "1");
            // Set in code as well as in the designer, since initGridFst runs just before this
            // line.
            grdSub.ReadOnly = true;
            //设置列头的列标题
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

            //设置隐藏列
            grdSub.Columns[SecHTagCol].Visible = false;
            grdSub.Columns[SecHMaterIDCol].Visible = false;
            grdSub.Columns[SecHWhIDCol].Visible = false;
            grdSub.Columns[SecHSourceInterIDCol].Visible = false;
            grdSub.Columns[SecHSourceEntryIDCol].Visible = false;
            grdSub.Columns[SecHSourceBillNoCol].Visible = false;
            grdSub.Columns[SecHSourceBillTypeCol].Visible = false;


            #endregion
            #region 加总行列设置
            //设置汇总列
            string FStr, SStr;
            // No columns are named in the first list for the barcode grid.
            FStr = "";
            // Only the barcode quantity column is totalled.
            SStr = SecHQtyCol + "";
            Xt_BaseBillFun.initGridLast(FStr, SStr, oSumGrid_Sub);


            #endregion
        }


        #region 行操作
        /// <summary>
        /// ReCountRow --重算一行
        /// </summary>
        public void Sub_RowCount(int sRow, int sCol)
        {
            // Recomputes quantity, price and money for one row through ClsPub_BLL.Sub_RowCount,
            // passing the edited column so that routine knows which value changed. Rows without a
            // material are skipped.
            if (IsNullRow(sRow)) return;

            BLL.ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);
        }

        /// <summary>
        /// Recomputes every filled row as if its quantity had just been edited.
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


        #endregion



        #region 子表格检查函数
        /// <summary>
        /// 单元格离开事件 CheckGridCell
        /// </summary>
        /// <param name="oCell"></param>
        /// <returns></returns>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {

            // Returns false when the cell is in the material number or unit name column. Otherwise
            // it clears oSumGrid.EditStatus and returns true.
            int i = oCell.Row;
            int j = oCell.Col;

            if (j == HMaterNumberCol)
            {
                return false;
            }
            if (j == HUnitNameCol)
            {
                return false;
            }

            oSumGrid.EditStatus = false;

            return true;
        }
        /// <summary>
        /// 行离开事件 CheckGridRow
        /// </summary>
        /// <param name="Row"></param>
        /// <returns></returns>
        bool CheckGridRow(int Row)
        {
            // Always returns true, so the row check in grdMain_CellLeave never stops anything.
            Cell oCell = new Cell();
            int l = 0;
            return true;
        }

        #endregion
        #region KEY事件Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        /// <summary>
        /// Handles a key typed into a grdMain text editor. It acts only while grdStatus is true and
        /// first marks the sum helper as editing. F7 opens a picker chosen by column. After a pick,
        /// the editor text is set to the chosen number, so ending the edit commits that number
        /// rather than the typed text. F6 assigns a local variable and changes nothing.
        /// </summary>
        void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsIF_Property_View oProView = new ClsIF_Property_View();
            DAL.ClsIF_StockPlace_View oSPView = new ClsIF_StockPlace_View();
            DAL.ClsIF_StockPlaceGroup_View ogrpView = new ClsIF_StockPlaceGroup_View();
            DAL.ClsIF_Material_View omaterView = new ClsIF_Material_View();
            DAL.ClsIF_Unit_View ounitView = new ClsIF_Unit_View();

            if (!grdStatus)
            {
                return;
            }

            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:  //弹出框
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // Picking a material fills its ID, number, name, model and unit. The
                            // row's warehouse is then set from the header warehouse Tag, and the
                            // quantity defaults to 1.
                            BLL.ClsBaseSelect_InterFace.SetGridByMater(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            BLL.ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HPropertyNumberCol:
                            // An empty WherePart lists every property. When the picker is
                            // cancelled, the ID is set to 0 and the number and name are blanked.
                            oProView.WherePart = "";
                            if (oProView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oProView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oProView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oProView.oModel.HName;
                                // EditingControl is the same editor that EditingControl_KeyDown
                                // passed in as oEdit, so setting either one updates the cell being
                                // edited.
                                EditingControl.Text = oProView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                            }
                            break;
                        case HSecUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            BLL.ClsBaseSelect.SetGridByWareHouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSPNumberCol:
                            string Err = "";
                            // Stock places are offered for the row's warehouse. A non-blank Err,
                            // for example when no warehouse is set, shows a message and leaves the
                            // editor text unchanged.
                            BLL.ClsBaseSelect.SetGridByStockPlaceByWh(grdMain, sRow, HWHIDCol, HSPIDCol, HSPNumberCol, HSPNameCol, HSPGroupIDCol, HSPGroupNameCol, ref Err);
                            if (Err.Trim() != "")
                            {
                                MessageBox.Show(Err);
                                return;
                            }
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                            break;
                        case HSCSPNumberCol:
                            // Transfer stock places are picked without a warehouse filter, unlike
                            // the HSPNumberCol case.
                            oSPView.WherePart = "";
                            if (oSPView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = oSPView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = oSPView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = oSPView.oModel.HName;
                                EditingControl.Text = oSPView.oModel.HNumber;

                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = "";

                            }
                            break;
                        case HSPGroupNumberCol:
                            ogrpView.WherePart = "";
                            if (ogrpView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = ogrpView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = ogrpView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = ogrpView.oModel.HName;
                                EditingControl.Text = ogrpView.oModel.HNumber;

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
                case (int)Keys.F6:
                    int i = sCol;
                    break;
            };
        }
        #endregion
        /// <summary>
        /// A row counts as empty when Xt_BaseBillFun.IsNullRow finds nothing usable in its material
        /// ID column. Save, recount and the row-presence check all go through this test.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }
        #endregion

        #region 子表格事件
        #region 子表单拷贝
        /// <summary>
        /// grdMain_CellBeginEdit 子表单 单元格开始编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>       
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Cancels the edit whenever AllowEdit returns true for the current column, given
            // grdStatus and the sum helper. Which columns that covers is decided inside
            // Xt_BaseBillFun.
            int j = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, j))
            {
                e.Cancel = true;
                return;
            }

        }

        /// <summary>
        /// grdMain_Scroll 子表单滚动
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the totals grid lined up with grdMain's columns while scrolling, then
            // redisplays the current row.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        /// <summary>
        /// grdMain_CellEndEdit 子表单单元格结束编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Totals are redrawn and the row's quantity, price and money recomputed. The KeyDown
            // subscription is then removed: DataGridView reuses its editing control, so without
            // this each edit would add another handler and one F7 would open the picker several
            // times.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_RowCount(e.RowIndex, e.ColumnIndex);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }
        /// <summary>
        /// grdMain_CellLeave 子表单单元格离开
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Does nothing outside create and update. Otherwise it redraws totals and runs the row
            // check on the cell the sum helper last recorded.
            if (!grdStatus) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);

            if (!CheckGridRow(oSumGrid.OldCell.Row))
                return;
        }
        /// <summary>
        /// grdMain_ColumnWidthChanged 子表单 列宽改变
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // A column width change moves the matching total cells, so grdSum is redrawn to stay
            // aligned.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text editors are hooked. The reference is kept in EditingControl so Sub_GridKey
            // and ProcessCmdKey can read and replace the text being typed.
            if (grdMain.CurrentCell == null)
                return;
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key with grdMain's current row and column, which are the cell being
            // edited.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            // A change in row header width shifts every column, so the totals are realigned.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        #endregion

        #region Grid编辑变量
        /// <summary>
        /// Holds the active text editor. It is null between edits, because grdMain_CellEndEdit
        /// clears it after unhooking KeyDown.
        /// </summary>
        private DataGridViewTextBoxEditingControl EditingControl;
        #endregion


        #region 账本打印设置
        /// <summary>
        /// Asks for a print template for this bill code. Only when the dialog ends with OK does it
        /// load that template into a new report and open the preview.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();

            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        /// <summary>
        /// Report object from gregn6Lib. Sub_SetReport creates a new one for each preview or print,
        /// so its event handlers belong only to that run.
        /// </summary>
        private gregn6Lib.GridppReport Report;//定义软件对象

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // The template file chosen in the dialog is loaded first. Detail records then come
            // from FetchRecord and header values from BeforePostRecord.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// Writes the current header values into report fields by name. The template must define
        /// fields with these names. The department and salesman fields get the displayed names, not
        /// the IDs.
        /// </summary>
        private void ReportBeforePostRecord()
        {
            //打印报表单据编号信息
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("业务员").AsString = txtHEmpID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;

        }

        private void ReportFetchRecordByDataTable()
        {
            // Copies grdMain's rows into the report, passing the hidden grdPrint grid and the
            // material ID column.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
        }

        /// <summary>
        /// Only opens the template dialog for this bill code. The chosen template is not loaded or
        /// printed here.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
        }

        /// <summary>
        /// Same flow as yl_Click, but prints instead of previewing.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp frm = new BLL.Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();

            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(frm.sOpenTmp);
                Report.Print(true);
            }

        }

        #endregion

        #endregion   
        #region 参照单据

        /// <summary>
        /// Fills grdMain from selected source lines. Only the 生产投料单 source type is handled; any
        /// other choice returns at once. Red bills list candidates through Refresh2, blue bills
        /// through Refresh, both with an empty filter. Nothing is filled unless the list view
        /// reports a selection.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if (cmbSourceBillType.Text.Trim() == "生产投料单")
            {
                DAL.Cls_S_IF_PPBomBillList view = new DAL.Cls_S_IF_PPBomBillList();
                string WhereStr = "  ";
              

                if (redblue.Checked)
                {
                    if (view.Refresh2(""))
                    {
                        FillSelectData(view.oBillSelectColl);
                    }

                }
                else
                {
                    if (view.Refresh(""))
                    {
                        FillSelectData(view.oBillSelectColl);                    
                    }
                }
            }
            else
            {
                return;
            }
        }


        /// <summary>
        /// Replaces both grids with the selected source lines. It rebuilds the grids, which drops
        /// any rows already entered, then adds one row per entry whose BillType is "3719" and loads
        /// that entry's details from h_v_IF_PPBomBillList by main and sub ID. Changelock stays true
        /// while rows are written and is released before the totals are redrawn.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet ds = new DataSet();
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();

            oSumGrid.Changelock = true;

            initGrid();
            initGrid_Sub();
            // m is the entry's position in oList and is used as the grid row index passed to
            // Sub_WriteInForm.
            int m = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                m = m + 1;
                if (oSelect.BillType == "3719")
                {
                    grdMain.Rows.Add();
                    // DoEvents lets the form repaint between database reads while a long selection
                    // loads.
                    Application.DoEvents();
                    ds = cn.RunProcReturn("select * from h_v_IF_PPBomBillList where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_IF_PPBomBillList");
                    Sub_WriteInForm(ds.Tables[0], m);
                    Application.DoEvents();
                }
            }

            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        /// <summary>
        /// Copies the first row of one source query into grid row i. The header warehouse and
        /// department are overwritten on every call, so after a multi-line selection the header
        /// shows the last line's values. For example, three lines from different departments leave
        /// the third department in the header.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            txtHWHID.Tag = oTable.Rows[0]["HWHID"].ToString();
            txtHWHID.Text = oTable.Rows[0]["仓库"].ToString();
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();

            //更新行
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            // Quantity due and actual quantity both start at the source's 未关联数量 value, so the full
            // remaining amount is issued unless the user edits it.
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"]);
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["未关联数量"]);
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["仓库"].ToString();
            grdMain.Rows[i].Cells[HSCSPNumberCol].Value = oTable.Rows[0]["仓位代码"].ToString();
            grdMain.Rows[i].Cells[HSCSPNameCol].Value = oTable.Rows[0]["仓位"].ToString();
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["单据类型"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();

            // The sales order columns receive the same main ID, sub ID and bill number as the
            // source columns above.
            grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value = oTable.Rows[0]["hsubID"].ToString();
            grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();

        }
        #endregion
        #region 选择切换
        /// <summary>
        /// After picking a header warehouse, its ID is pushed into the warehouse columns of
        /// grdMain's rows through ClsPub_BLL.SetGridWarehouse.
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByWarehouse(txtHWHID);
            BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        /// <summary>
        /// Each header lookup box calls ClsPub_BLL.Sub_ClearText on every text change. The picker
        /// and dropdown handlers set Text and Tag together.
        /// </summary>
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHWHID);
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(txtHEmpID);
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHEmpID);
        }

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
        #region 红蓝字切换

        /// <summary>
        /// Toggling red/blue starts a new bill. It acts only while creating or updating. Cancel
        /// flips the flag back, so the toolbar matches the unchanged bill. OK reloads the source
        /// types for the new flag and calls Sub_AddBill, which rebuilds the grid in the new style
        /// and discards unsaved rows. Both OK branches make the same call.
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            if (BillStatus == ClsPub.Enum_BillStatus.create || BillStatus == ClsPub.Enum_BillStatus.update)
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", System.Windows.Forms.MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    if (redblue.Checked)
                        redblue.Checked = false;
                    else
                        redblue.Checked = true;
                    return;
                }
                else
                {
                    if (!redblue.Checked)
                    {
                        BLL.ClsPub_BLL.GetBillSource(ModName, redblue.Checked, cmbSourceBillType);
                        cmbSourceBillType.SelectedIndex = 0;
                    }
                    else if (redblue.Checked)
                    {
                        BLL.ClsPub_BLL.GetBillSource(ModName, redblue.Checked, cmbSourceBillType);
                        cmbSourceBillType.SelectedIndex = 0;
                    }
                    else
                    { }
                    Sub_AddBill();

                }
            }

        }
        /// <summary>
        /// The designer does not set CheckOnClick on this button, so the Checked state is flipped
        /// by hand before Sub_ChangeSourceBill reads it.
        /// </summary>
        private void redblue_Click(object sender, EventArgs e)
        {
            if (redblue.Checked)
                redblue.Checked = false;
            else
                redblue.Checked = true;
            Sub_ChangeSourceBill();
        }


        #endregion

        /// <summary>
        /// Expands the material chosen in the hidden txtHMaterID into grdMain from its bill of
        /// materials. Each component's 用量 is multiplied by the quantity in txtHQty; for example,
        /// usage 2 with quantity 3 gives 6. When no material is chosen, or no bill of materials is
        /// found, it shows a message and leaves the grid alone. Otherwise initGrid clears the grid
        /// first, and rows are added as needed in the same way as in Sub_ShowBill.
        /// </summary>
        private void fj_Click(object sender, EventArgs e)
        {
            SQLHelper.ClsCN cn = new SQLHelper.ClsCN();//定义访问数据库接口
            DataSet ds = new DataSet();

            if (ClsPub.isLong(txtHMaterID.Tag) == 0)
            {

                MessageBox.Show("请选择物料后，点击分解！", "提示");

                return;

            }
            else
            {

                Int64 lMaterID = ClsPub.isLong(txtHMaterID.Tag);
                double dblUsed = ClsPub.isDoule(txtHQty.Text);

                ds = cn.RunProcReturn("select * from h_v_IF_ICBomBillList where HItemID=" + lMaterID.ToString() + "  order by HSubID ", "h_v_IF_ICBomBillList");

                if (ds == null || ds.Tables[0].Rows.Count == 0)
                {

                    MessageBox.Show("没有找到对应BOM！", "提示");
                    return;
                }
                else
                {
                    initGrid();
                    for (int i = 0; i <= ds.Tables[0].Rows.Count - 1; i++)
                    {

                        if (i >= grdMain.RowCount - 1) grdMain.Rows.Add();
                        grdMain.Rows[i].Cells[HMaterIDCol].Value = ds.Tables[0].Rows[i]["HMaterID"];
                        grdMain.Rows[i].Cells[HMaterNumberCol].Value = ds.Tables[0].Rows[i]["物料代码"];
                        grdMain.Rows[i].Cells[HMaterNameCol].Value = ds.Tables[0].Rows[i]["物料名称"];
                        grdMain.Rows[i].Cells[HMaterModelCol].Value = ds.Tables[0].Rows[i]["规格型号"];
                        grdMain.Rows[i].Cells[HUnitIDCol].Value = ds.Tables[0].Rows[i]["HUnitID"];
                        grdMain.Rows[i].Cells[HUnitNumberCol].Value = ds.Tables[0].Rows[i]["计量单位代码"];
                        grdMain.Rows[i].Cells[HUnitNameCol].Value = ds.Tables[0].Rows[i]["计量单位"];
                        grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(ds.Tables[0].Rows[i]["用量"]) * dblUsed;

                    }

                }


            }

        }
        /// <summary>
        /// Picks the material for the expansion in fj_Click and resets its quantity to 1.
        /// </summary>
        private void cmdHMaterID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByMaterial(txtHMaterID);
            txtHQty.Text = "1";
        }

        private void txtHMaterID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHMaterID);
        }

        #region 列设置

        /// <summary>
        /// Empty handler for the 隐藏列设置 menu item.
        /// </summary>
        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Opens the column-hide dialog for grdMain under this form's name, then applies the stored
        /// hidden-column setting from AppPath.
        /// </summary>
        private void yc_Click(object sender, EventArgs e)
        {
            BLL.Gy_GridView_Hide oHide = new BLL.Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = grdMain;
            oHide.ShowDialog();
            Pub_Class.ClsPub.HideGridView(grdMain, this.Name, Pub_Class.ClsPub.AppPath);
        }

        private void qt_Click(object sender, EventArgs e)
        {

        }

        #region 其他功能
        /// <summary>
        /// The menu items under qt call the same routines as the matching toolbar buttons, so the
        /// permission and status checks are the same.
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

        private void 拆分行ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Sub_SplitRow();
        }
        /// <summary>
        /// Checks the current grdMain row before a split. A row must be selected, must hold a
        /// material, and must carry a source main ID. Each failure shows its own message.
        /// </summary>
        public void Sub_SplitRow()
        {


            if (grdMain.CurrentRow == null)
            {
                MessageBox.Show("没有选中行，不能拆分!");
                return;
            }
            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) == 0)
            {
                MessageBox.Show("选中行没有设置物料，不能拆分!");
                return;
            }

            if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HSourceInterIDCol].Value) == 0)
            {
                MessageBox.Show("选中行没有源单信息，不能拆分!");
                return;
            }

        }


        #endregion

        #region 网头表体切换

        #endregion

        #region 网头回车跳转
        /// <summary>
        /// Pressing Enter in a header lookup box computes a screen position with ClsPub_BLL.SetXY
        /// from the form, P1, gbUp and the box. It then opens a dropdown selector there, which
        /// fills the box. The other header lookup boxes follow the same pattern.
        /// </summary>
        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int topx = 0;
                int topy = 0;

                ClsPub_BLL.SetXY(this, P1, gbUp, txtHDeptID, ref topx, ref topy);

                ClsBaseDownSelect.SetTextByDepartment(txtHDeptID, topx, topy);
            }
        }


        private void txtHManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int topx = 0;
                int topy = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHManagerID, ref topx, ref topy);

                ClsBaseDownSelect.SetTextByEmployee(txtHManagerID, topx, topy);
            }

        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int topx = 0;
                int topy = 0;
                ClsPub_BLL.SetXY(this, P1, gbUp, txtHSecManagerID, ref topx, ref topy);

                ClsBaseDownSelect.SetTextByEmployee(txtHSecManagerID, topx, topy);
            }
        }
        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int topx = 0;
                int topy = 0;

                ClsPub_BLL.SetXY(this, P1, gbUp, txtHWHID, ref topx, ref topy);

                ClsBaseDownSelect.SetTextByWarehouse(txtHWHID, topx, topy);
            }
        }
        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int topx = 0;
                int topy = 0;

                ClsPub_BLL.SetXY(this, P1, gbUp, txtHKeeperID, ref topx, ref topy);

                ClsBaseDownSelect.SetTextByEmployee(txtHKeeperID, topx, topy);
            }
        }
        #endregion
        #region 选择库存量

        /// <summary>
        /// Clicking in the grid shows stock information for the current row's material in the label
        /// under the grid.
        /// </summary>
        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (grdMain.CurrentRow == null) return;

            ShowStockQty(grdMain.CurrentRow.Index);
        }

        /// <summary>
        /// Rows without a material, or whose stock lookup fails, blank the label, so it never keeps
        /// a value from another row.
        /// </summary>
        private void ShowStockQty(int sRow)
        {
            DAL.ClsIF_Material_View view = new ClsIF_Material_View();
            //显示单独零件
            if (ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0)
            {
                string stockqty = "";
                if (view.GetStockQty(ClsPub.isLong(grdMain.Rows[sRow].Cells[HMaterIDCol].Value), ref stockqty))
                {
                    lblHStockQty.Text = stockqty;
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
        #endregion
        #region 快捷查询

        /// <summary>
        /// Quick queries for the current row's material, opened in a Gy_ReportQuery dialog. Nothing
        /// happens without a current row or when its material ID is 0. F1 shows the latest 50
        /// purchase receipts and F2 the latest 50 sales issues, each ordered by main ID descending.
        /// F3 runs a stored procedure with the material ID passed as the dialog's where part. F12
        /// shows current inventory.
        /// </summary>
        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string sSql = "";
            string sWhere = "";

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
                sSql = "select top 50 * from  h_v_IF_POStockInBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
                sWhere = "";
                BLL.Gy_ReportQuery view = new BLL.Gy_ReportQuery();
                view.sSQL = sSql;
                view.sDlgWhere = sWhere;
                view.ModCaption = "采购入库记录";
                view.ShowDialog();
            }

            if (e.KeyCode == Keys.F2)
            {
                sSql = "select top 50 * from  h_v_IF_SellOutBillList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
                sWhere = "";
                BLL.Gy_ReportQuery view = new BLL.Gy_ReportQuery();
                view.sSQL = sSql;
                view.sDlgWhere = sWhere;
                view.ModCaption = "销售出库记录";
                view.ShowDialog();
            }

            if (e.KeyCode == Keys.F3)
            {
                sSql = "exec h_p_IF_ICStockBillList ";
                sWhere = ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                BLL.Gy_ReportQuery view = new BLL.Gy_ReportQuery();
                view.sSQL = sSql;
                view.sDlgWhere = sWhere;
                view.ModCaption = "出入库记录";
                view.ShowDialog();
            }



            if (e.KeyCode == Keys.F12)
            {
                sSql = "select * from  h_v_IF_ICInventoryList where hmaterid=" + ClsPub.isLong(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                sWhere = "";
                BLL.Gy_ReportQuery view = new BLL.Gy_ReportQuery();
                view.sSQL = sSql;
                view.sDlgWhere = sWhere;
                view.ModCaption = "及时库存";
                view.ShowDialog();
            }
        }
        #endregion

        #region    回车键
        /// <summary>
        /// Intercepts Enter while a grdMain cell is being edited. In the material number column it
        /// looks up a material from the typed text and fills the row. Returning true consumes Enter
        /// in every edited column, so the grid does not move to the next row. Keys outside that
        /// case go to the default handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            enterkey = false;
            if (keyData == Keys.Return)//回车
            {
                if (grdMain.IsCurrentCellInEditMode)//单元格在编辑状态下
                {
                    enterkey = true;
                    if (grdMain.CurrentCell.ColumnIndex == HMaterNumberCol)
                    {

                        // Despite their names, topx builds the vertical offset and topy the
                        // horizontal one, and they are passed to SetGridByMater as (topy, topx).
                        // topx starts at 40 and adds the height of each displayed row from the
                        // current row down to row 1; row 0 is never counted. For example, in row 2
                        // with rows 1 and 2 displayed at height 23, topx is 86 before the form and
                        // grid offsets and the extra 35 are added.
                        int topx = 40;
                        int topy = 40;

                        for (int i = grdMain.CurrentCell.RowIndex; i > 0; i--)
                        {
                            if (grdMain.Rows[i].Displayed)
                            {
                                topx = topx + grdMain.Rows[i].Height;
                            }
                        }

                        // topy adds the width of each displayed column from the edited column down
                        // to column 1. For the material number column (3), that is columns 3 and
                        // 1, because column 2 is hidden.
                        for (int i = grdMain.CurrentCell.ColumnIndex; i > 0; i--)
                        {
                            if (grdMain.Columns[i].Displayed)
                            {
                                topy = topy + grdMain.Columns[i].Width;
                            }
                        }

                        topy = this.Location.X + grdMain.Location.X + topy;
                        topx = this.Location.Y + grdMain.Location.Y + topx + 35;

                        // The typed text is written into the cell before the lookup, because the
                        // editor text has not yet been committed to the grid.
                        grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value = EditingControl.Text;
                        string sStr = ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentRow.Index].Cells[grdMain.CurrentCell.ColumnIndex].Value);
                        BLL.ClsBaseDownSelect.SetGridByMater(grdMain, sStr, grdMain.CurrentRow.Index, HMaterIDCol, topy, topx);
                        if (ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value) != 0)
                        {
                            DAL.ClsIF_Material_View view = new ClsIF_Material_View();
                            DAL.ClsIF_Unit_View Unitview = new DAL.ClsIF_Unit_View();
                            DAL.ClsGy_MatePriceSup_Ctl pctl = new ClsGy_MatePriceSup_Ctl();
                            if (view.GetInfoByID(ClsPub.isLong(grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterIDCol].Value)))
                            {
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNumberCol].Value = view.omodel.HNumber;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterModelCol].Value = view.omodel.HModel;
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HMaterNameCol].Value = view.omodel.HName;
                                // The unit ID is set from the material first, then replaced with
                                // the unit view's ID together with the number and name when that
                                // unit is found.
                                grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = view.omodel.HUnitID.ToString();
 
                                if (Unitview.GetInfoByID(view.omodel.HUnitID))
                                {
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitIDCol].Value = Unitview.omodel.HItemID;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNameCol].Value = Unitview.omodel.HName;
                                    grdMain.Rows[grdMain.CurrentRow.Index].Cells[HUnitNumberCol].Value = Unitview.omodel.HNumber;
                                }
                                // A newly matched material starts with quantity 1. The editor text
                                // is replaced with the stored number, so ending the edit keeps the
                                // matched number.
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

        #region  条码表
        /// <summary>
        /// Loads the barcode lines for the loaded bill and switches to the second tab, which holds
        /// grdSub.
        /// </summary>
        private void tm_Click(object sender, EventArgs e)
        {
            Sub_ShowBill_Sub();
            tabControl1.SelectedIndex = 1;

        }

        /// <summary>
        /// Reads the barcode records of BillOld's HInterID through ShowBill_Scheme and lists them
        /// in grdSub, looking up material and warehouse display values. Rows are added the same way
        /// as in Sub_ShowBill, keeping one free row. On a failed read it shows the reason and
        /// leaves grdSub unchanged.
        /// </summary>
        public void Sub_ShowBill_Sub()
        {
            DAL.ClsIF_Warehouse_View whview = new ClsIF_Warehouse_View();
            DAL.ClsIF_Material_View matview =new ClsIF_Material_View();

            if (!BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            else
            {
                initGrid_Sub();
                int i = 0;
                foreach (ClsKf_MateOutBillScheme omod in BillOld.DetailSubColl)
                {

                    if (i >= grdSub.RowCount - 1) grdSub.Rows.Add();
                    grdSub.Rows[i].Cells[SecHTagCol].Value = "*";
                    grdSub.Rows[i].Cells[SecHSourceBillNoCol].Value = omod.HSourceBillNo;
                    grdSub.Rows[i].Cells[SecHSourceInterIDCol].Value = omod.HSourceInterID.ToString();
                    grdSub.Rows[i].Cells[SecHSourceEntryIDCol].Value = omod.HSourceEntryID.ToString();
                    // The source bill type is trimmed before display; the other source fields are
                    // copied as stored.
                    grdSub.Rows[i].Cells[SecHSourceBillTypeCol].Value = omod.HSourceBillType.Trim();

                    grdSub.Rows[i].Cells[SecHMaterIDCol].Value = omod.HMaterID.ToString();
                    if (matview.GetInfoByID(omod.HMaterID))
                    {
                        grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = matview.omodel.HNumber;
                        grdSub.Rows[i].Cells[SecHMaterNameCol].Value = matview.omodel.HName;
                        grdSub.Rows[i].Cells[SecHMaterModelCol].Value = matview.omodel.HModel;
                    }
                    else
                    {
                        grdSub.Rows[i].Cells[SecHMaterNumberCol].Value = "";
                        grdSub.Rows[i].Cells[SecHMaterNameCol].Value = "";
                        grdSub.Rows[i].Cells[SecHMaterModelCol].Value = "";
                    }

                    grdSub.Rows[i].Cells[SecHWhIDCol].Value = omod.HWhID.ToString();
                    // A warehouse that cannot be found keeps its ID and shows blank number and
                    // name cells, as material lookups do above.
                    if (whview.GetInfoByID(omod.HWhID))
                    {
                        grdSub.Rows[i].Cells[SecHWhNumberCol].Value = whview.omodel.HNumber;
                        grdSub.Rows[i].Cells[SecHWhNameCol].Value = whview.omodel.HName;
                    }
                    else
                    {
                        grdSub.Rows[i].Cells[SecHWhNameCol].Value = "";
                        grdSub.Rows[i].Cells[SecHWhNumberCol].Value = "";
                    }
                    grdSub.Rows[i].Cells[SecHBarCodeCol].Value = omod.HBarCode;
                    grdSub.Rows[i].Cells[SecHQtyCol].Value = omod.HQty.ToString();

                    i = i + 1;
                }
                // The barcode totals are redrawn once, after all rows are written.
                Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
            }
        }
        #endregion

    }
}
