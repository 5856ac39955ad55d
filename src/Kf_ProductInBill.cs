/*
 * Edits product warehouse-in bills: a header in gbUp, a 60-column detail grid grdMain with a
 * totals strip grdSum, and signature labels in panel2. BillStatus drives the form. Navigation,
 * check, close and void actions keep it at BrowseBill and reload BillOld from storage into the
 * controls through Sub_ShowBill. New and edit modes unlock input until Sub_SaveBill rebuilds
 * BillNew from the screen and stores it. Sub_OperStatus reads the signature labels to pick button
 * states and the status picture, so it must run after they are filled; the redblue button marks a
 * red bill, whose quantity and money are stored negated and shown positive again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using DBUtility;
using Pub_Class;
using System.Drawing.Printing;
using gregn6Lib;
using BLL;
using DAL;
using Model;

namespace WarM
{
    public partial class Kf_ProductInBill : Form
    {
        //表体列定义
        public const short HTagCol = 0;
        /// <summary>
        /// Fixed cell indexes into grdMain. initGrid sets ColumnCount to 60, so HPriceDecimalCol at
        /// 59 is the last column. Adding a column needs a new constant and a larger count there,
        /// and every Rows[i].Cells[...] access in this file relies on these positions staying in
        /// step.
        /// </summary>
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
        /// <summary>
        /// Rate between the secondary unit and the base unit; it is kept as text in the grid and
        /// read back with ClsPub.isSingle when saving.
        /// </summary>
        public const short HSecUnitRateCol = 12;
        public const short HBatchNoCol = 13;
        public const short HColorCol = 14;
        public const short HUnitNumberCol = 15;
        public const short HUnitNameCol = 16;
        public const short HEngineNumCol = 17;
        public const short HUnderPanNumCol = 18;
        public const short HLeaveFactCardCol = 19;
        /// <summary>
        /// Expected quantity, filled from source bills but never copied into the actual quantity;
        /// initGrid makes it one of the three totalled columns.
        /// </summary>
        public const short HQtyMustCol = 20;
        /// <summary>
        /// Quantity and money in these two columns are always shown as positive numbers.
        /// Sub_SaveBill negates them for red bills and Sub_ShowBill negates them back, so a red
        /// line of 5 is stored as -5 and displays as 5 again.
        /// </summary>
        public const short HQtyCol = 21;
        public const short HPriceCol = 22;
        public const short HMoneyCol = 23;
        public const short HWHIDCol = 24;
        public const short HWHNumberCol = 25;
        public const short HWHNameCol = 26;
        public const short HSCWHIDCol = 27;
        public const short HSCWHNumberCol = 28;
        public const short HSCWHNameCol = 29;
        public const short HSPIDCol = 30;
        public const short HSPNumberCol = 31;
        public const short HSPNameCol = 32;
        public const short HSCSPIDCol = 33;
        public const short HSCSPNumberCol = 34;
        public const short HSCSPNameCol = 35;
        public const short HSPGroupIDCol = 36;
        public const short HSPGroupNumberCol = 37;
        public const short HSPGroupNameCol = 38;
        public const short HSubjoinCol = 39;
        public const short HPOOrderInterIDCol = 40;
        public const short HPOOrderEntryIDCol = 41;
        public const short HPOOrderBillNoCol = 42;
        public const short HSeOrderInterIDCol = 43;
        public const short HSeOrderEntryIDCol = 44;
        public const short HSeOrderBillNoCol = 45;
        public const short HRemarkCol = 46;
        /// <summary>
        /// Source-bill links: FillSelectData fills them for return-notice rows and Sub_SaveBill
        /// copies them into each detail, so a stored line keeps its origin; initGrid hides them.
        /// </summary>
        public const short HSourceInterIDCol = 47;
        public const short HSourceEntryIDCol = 48;
        public const short HSourceBillNoCol = 49;
        public const short HSourceBillTypeCol = 50;
        public const short HRelationQtyCol = 51;
        public const short HRelationMoneyCol = 52;
        public const short HCloseManCol = 53;
        public const short HEntryCloseDateCol = 54;
        public const short HCloseTypeCol = 55;
        public const short HEntryIDCol = 56;
        public const short HUnitIDCol = 57;
        /// <summary>
        /// Decimal-place values copied from the return-notice view; they stay hidden and
        /// Sub_SaveBill does not read them.
        /// </summary>
        public const short HQtyDecimalCol = 58;
        public const short HPriceDecimalCol = 59;
        //窗体属性
        public bool BillChange = false;                         //传递-窗体处理数据是否要刷新到调用模块的信息（有无修改到数据库记录）
        /// <summary>
        /// Current mode. BrowseBill locks input and enables navigation; NewBill and EditBill unlock
        /// the header and grid. timer1_Tick reads it once to decide between showing BillOld and
        /// starting a new bill, and Sub_SaveBill uses it to choose AddBill or ModifyBill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus;               //单据编辑状态
        public Int64 KeyID = 0;                                 //传递-用来判断是否启动了单据编辑窗体并传入了单据ID
        //表头信息定义
        public ClsKf_ProductInBill BillNew = new ClsKf_ProductInBill();   //新单据（准备存盘的数据）
        /// <summary>
        /// BillNew is replaced at the start of Sub_SaveBill and filled only from the screen.
        /// BillOld holds what was last loaded, and its omodel.HInterID is the key that
        /// Sub_ShowBill, edit, delete and the status actions work on.
        /// </summary>
        public ClsKf_ProductInBill BillOld = new ClsKf_ProductInBill();   //调阅出来的数据
        //表格定义
        ClsGridViewSum oSumGrid = new ClsGridViewSum();
        /// <summary>
        /// True only in NewBill and EditBill, as set by Sub_OperStatus. Sub_GridKey,
        /// grdMain_CellLeave and the begin-edit check read it to decide whether the grid takes
        /// input.
        /// </summary>
        public bool grdStatus = false;

        //模块定义
        public const string ModName = "1202";
        /// <summary>
        /// ModName is passed as the bill name to the print-template dialog and as the relation bill
        /// type for messages; ModCaption becomes the window title and the caption label.
        /// </summary>
        public const string ModCaption = "产品入库单";
        public const string ModRightName = "Kf_ProductInBill";
        //权限定义
        public const string ModRightNameEdit = ModRightName + "_Edit";
        /// <summary>
        /// Right names are built by suffix, so the check right reads "Kf_ProductInBill_Check".
        /// Check and un-check share it, close and reopen share the close right, and void and
        /// restore share the delete right. The qty and money rights only govern column visibility
        /// in initGrid.
        /// </summary>
        public const string ModRightNameCheck = ModRightName + "_Check";
        public const string ModRightNameClose = ModRightName + "_Close";
        public const string ModRightNameDelete = ModRightName + "_Delete";
        public const string ModRightNameMoney = ModRightName + "_Money";
        public const string ModRightNameQty = ModRightName + "_Qty";

        /// <summary>
        /// Text box that DataGridView shows while a cell is edited. grdMain_EditingControlShowing
        /// stores it and attaches the KeyDown handler, and grdMain_CellEndEdit detaches and clears
        /// it. DataGridView reuses the same editing control, so a second subscription would run
        /// Sub_GridKey twice per key.
        /// </summary>
        DataGridViewTextBoxEditingControl EditingControl;
        /// <summary>
        /// Rebuilt by Sub_SetReport for every preview or print, so its record events always belong
        /// to the newest report object.
        /// </summary>
        private GridppReport Report;

        public Kf_ProductInBill()
        {
            // Only builds the controls; data is loaded on the first timer tick.
            InitializeComponent();
        }

        //清空函数
        public void Sub_ClearBill()
        {
            // Clears the header group through the shared helper. Every signature label is reset
            // except the maker, which becomes the current user, and the grid is rebuilt. initGrid
            // chooses the red or normal grid style from redblue.Checked at the moment this runs.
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
        }

        //显示单据
        public void Sub_ShowBill()
        {
            // Lookup views turn stored IDs into codes and names. One instance per kind is reused
            // for every row; this works because each result is copied into cells before the next
            // GetInfoByID call.
            DAL.ClsIF_Warehouse_View oWh = new DAL.ClsIF_Warehouse_View();
            DAL.ClsIF_Employee_View oEmp = new DAL.ClsIF_Employee_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsIF_Property_View oPro = new DAL.ClsIF_Property_View();
            DAL.ClsIF_Unit_View oUnit = new DAL.ClsIF_Unit_View();
            DAL.ClsIF_StockPlace_View oSP = new DAL.ClsIF_StockPlace_View();
            DAL.ClsIF_StockPlaceGroup_View oSPGroup = new DAL.ClsIF_StockPlaceGroup_View();
            // Reloads the bill by BillOld.omodel.HInterID, so callers only need that ID set. On
            // failure the reason is shown and the form keeps whatever it displayed before.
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
            // Header references show the name in the box and keep the ID as text in Tag;
            // Sub_AllowSave and Sub_SaveBill read only the Tag. An ID that no longer resolves
            // leaves the box empty.
            if (oWh.GetInfoByID(BillOld.omodel.HWHID) == true)
            {
                txtHWHID.Text = oWh.omodel.HName;
                txtHWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
            // The same employee view serves both the acceptance person and the keeper, one lookup
            // after the other.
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
            // Each stored detail goes into the next grid row, counted by i.
            foreach (ClsKf_ProductInBillSub oSub in BillOld.DetailColl)
            {
                // A row is appended whenever i reaches the last existing row, so one spare row
                // stays below the data. With one row present, i = 0 adds a second row and i = 1
                // adds a third.
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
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
                // Price is stored with the same sign for red and blue bills; only quantity and
                // money change sign.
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
                grdMain.Rows[i].Cells[HEngineNumCol].Value = oSub.HEngineNum;
                grdMain.Rows[i].Cells[HUnderPanNumCol].Value = oSub.HUnderPanNum;
                grdMain.Rows[i].Cells[HLeaveFactCardCol].Value = oSub.HLeaveFactCard;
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
            // Totals are refreshed once all rows exist. Then Sub_OperStatus reads the checker,
            // closer and voider labels filled above to set the buttons and the status picture.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        //允许修改
        private void Sub_EditBill()
        {
            // Re-reads the bill from storage so the checks below see its current state, not what
            // was loaded earlier. A load failure stops with a generic message.
            string sErrorInfo = "";
            //表头检查
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrorInfo))
            {
                MessageBox.Show("此单据有错误！", "提示"); return;
            }
            // A bill with a checker name, or with HBillStatus above 1, cannot be edited. After
            // those checks, Xt_BaseBillFun compares the current user with the bill's maker.
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许修改", "提示"); return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示"); return;
            }
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld.omodel.HMaker, ref sErrorInfo))
            {
                MessageBox.Show("当前操作员与制单人不一致，不允许修改！", "提示"); return;
            }


            // EditBill unlocks the header and grid and keeps the data already shown. The bill
            // number box is then disabled so the number cannot change while editing. The updater
            // label shows the current user until the next reload.
            BillStatus = ClsPub.Enum_BillStatus.EditBill;
            Sub_OperStatus();

            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }
        //删除条件
        private void Sub_DeleteBill()
        {
            // Runs the same storage reload, checker, status and maker checks as Sub_EditBill
            // before asking for confirmation.
            string sErrorInfo = "";
            //表头检查
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sErrorInfo))
            {
                MessageBox.Show("此单据有错误！", "提示"); return;
            }
            if (BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示"); return;
            }
            if (BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示"); return;
            }
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld.omodel.HMaker, ref sErrorInfo))
            {
                MessageBox.Show("当前操作员与制单人不一致，不允许删除！", "提示"); return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // A fresh BillOld is used to look for a neighbour. Sub_Next and Sub_Prev
                    // search from the number still shown in txtHBillNo, so the deleted bill's
                    // number is the anchor. If HInterID is still 0 after a step, that step found
                    // nothing; the form is cleared only when both steps find nothing.
                    BillOld = new ClsKf_ProductInBill();
                    Sub_Next();                                                 //查询下一张
                    if (BillOld.omodel.HInterID == 0)                      //如果下一张的ID为0,查上一张
                        Sub_Prev();
                    if (BillOld.omodel.HInterID == 0)
                    {
                        //没有上张和下张记录,则清空窗体
                        Sub_ClearBill();
                    }
                    // Browse mode is set even when the form was cleared, so starting a new bill
                    // needs the add button.
                    BillStatus = ClsPub.Enum_BillStatus.BrowseBill;
                    Sub_OperStatus();
                }
            }
        }
        //体操作处理
        private void bclk_Click(object sender, EventArgs e)
        {
            // Stores grdMain's current column layout under this form's name; FormClosing does the
            // same on every close.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        //增行
        private void AddRow_Click(object sender, EventArgs e)
        {
            // Rows are added and removed through the shared helper with oSumGrid, which holds both
            // the main and the totals grid.
            Xt_BaseBillFun.AddRow(oSumGrid);
        }
        //删行
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }
        //默认列宽
        private void mrlk_Click(object sender, EventArgs e)
        {
            // Applies the default layout for grdMain through the shared helper, keyed by this
            // form's name.
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }
        //允许恢复
        private void Sub_AbandonBill()
        {
            // Acts only in NewBill or EditBill and only after confirmation. It then loads the
            // first bill instead of re-reading the one being edited, and Sub_First starts a new
            // empty bill when no bill exists.
            if (BillStatus == ClsPub.Enum_BillStatus.NewBill || BillStatus == ClsPub.Enum_BillStatus.EditBill)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }
        //签名
        private void Kf_ProductInBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a one-pixel gray line along the bottom edge of each signature value label on
            // panel2. For example, txtHMaker at (71,13) with size 98×15 gets a line from (71,28)
            // to (169,28). The lines are drawn straight onto panel2 through CreateGraphics each
            // time the form paints.
            Graphics g = panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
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
        //控件布局
        private void Sub_ControlLocation()
        {
        }
        //加载窗体
        private void Kf_ProductInBill_Load(object sender, EventArgs e)
        {
            // oSumGrid must be tied to both grids and told the sequence column before initGrid or
            // any totals refresh uses it. The window title and the caption label both come from
            // ModCaption.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;

            this.Text = ModCaption;
            lblCaption.Text = ModCaption;

        }
        //首条记录
        private void Sub_First()
        {
            // Always starts from a fresh BillOld. If no first bill exists, the form switches to a
            // new bill instead of staying empty.
            BillStatus = ClsPub.Enum_BillStatus.BrowseBill;
            BillOld = new ClsKf_ProductInBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
            }
        }
        //前一张单据
        private void Sub_Prev()
        {
            BillStatus = ClsPub.Enum_BillStatus.BrowseBill;
            // Previous and next are found from the number shown in txtHBillNo, not from the loaded
            // ID. When nothing is found, BillOld and the screen stay as they were.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //后一张单据
        private void Sub_Next()
        {
            BillStatus = ClsPub.Enum_BillStatus.BrowseBill;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        //末条记录
        private void Sub_Last()
        {
            BillStatus = ClsPub.Enum_BillStatus.BrowseBill;
            // Unlike Sub_First there is no fallback; with no last bill the screen stays as it was.
            BillOld = new ClsKf_ProductInBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }
        //审核单据
        private void Sub_CheckBill()
        {
            // Tests the check right for the current user. initGrid calls the same Security_Log
            // with false as the third argument for its column rights.
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;
            string sErrorInfo = "";
            // The readiness test gets the whole in-memory BillOld and returns a reason, which is
            // shown with a suffix. Unlike edit and delete, the status actions do not reload the
            // bill before testing. On success the bill is reloaded so the labels and buttons
            // follow the stored state.
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sErrorInfo))
            {
                MessageBox.Show(sErrorInfo + "，不允许审核", "提示"); return;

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
        //反审核
        private void Sub_AbandonCheck()
        {
            if (!ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
                return;
            string sErrorInfo = "";
            // Only the user who checked the bill may un-check it.
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld.omodel.HChecker, ref sErrorInfo))
            {
                MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示"); return;
            }
            // A successful un-check sets BillChange and reloads through Sub_ShowBill, so the
            // checker labels and the buttons follow what storage now holds.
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
            // Close and reopen both need the close right and follow the same sequence: right,
            // readiness test on BillOld, storage call, reload.
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
                return;
            string sErrorInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sErrorInfo))
            {
                MessageBox.Show(sErrorInfo + "，不允许关闭", "提示"); return;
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
        //取消关闭
        private void Sub_Cancel()
        {
            if (!ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
                return;
            string sErrorInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sErrorInfo))
            {
                MessageBox.Show(sErrorInfo + "，不允许恢复", "提示"); return;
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
        //作废单据
        private void Sub_Cancelltion()
        {
            // Void and restore both need the delete right. Sub_OperStatus treats any voider name
            // as overriding the checked or closed state.
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;
            string sErrorInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sErrorInfo))
            {
                MessageBox.Show(sErrorInfo + "，不允许作废", "提示"); return;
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
        //取消作废单据
        private void Sub_AbandonCancelltion()
        {
            if (!ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
                return;
            string sErrorInfo = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sErrorInfo))
            {
                MessageBox.Show(sErrorInfo + "，不允许恢复正常", "提示"); return;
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
        private void xz_Click(object sender, EventArgs e)
        {
            // A new bill always starts as a normal bill. The flag is cleared before Sub_AddBill so
            // initGrid builds the normal grid style.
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
        /// <summary>
        /// Locks or unlocks the whole header group at once and colours the grid with the shared
        /// edit or view colour. Whether grid cells accept input is decided separately through
        /// grdStatus.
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
        //复制
        private void Sub_CopyBill()
        {
            // Keeps the header and grid contents on screen but switches to NewBill with a newly
            // generated number and a reset signature area. The next save then goes through AddBill
            // as a new record.
            BillStatus = ClsPub.Enum_BillStatus.NewBill;
            Sub_OperStatus();
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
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
        }
        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is disabled on its first tick, so this runs once as a start-up step.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // The caller sets BillStatus before the tick. BrowseBill shows the bill whose HInterID
            // is already in BillOld; any other value starts a new bill and refreshes the totals
            // grid.
            if (BillStatus == ClsPub.Enum_BillStatus.BrowseBill)
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        private void Kf_ProductInBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.NewBill;
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }
        //新增单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced so no ID from a bill shown earlier reaches the save.
            // BillOld.omodel.HInterID is what Sub_AllowSave passes to the duplicate-number check.
            BillNew = new ClsKf_ProductInBill();
            BillOld = new ClsKf_ProductInBill();

            BillStatus = ClsPub.Enum_BillStatus.NewBill;
            Sub_OperStatus();
            Sub_ClearBill();
            // A number is generated for the bill type and left editable; Sub_AllowSave rejects it
            // later if it already exists.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }
        //按钮、工具栏状态控制
        public void Sub_OperStatus()
        {
            // Sets the buttons for the current mode. In browse mode the status comes from the
            // labels. An empty checker allows check, edit and delete; a checker without a closer
            // shows the checked picture and allows only un-check; a checker plus a closer shows
            // the closed picture and allows neither. A closer without a checker falls into the
            // first case.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.BrowseBill:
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
                        redblue.Enabled = false;
                        //根据审核、关闭、作废判断按钮状态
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
                            // Image.FromFile throws when the file is missing, so the three
                            // pictures must exist under AppPath/Pic.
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
                        //作废
                        if (txtHDeleteMan.Text.Trim() == "")
                        {
                        }
                        else
                        {
                            // A voider name overrides the checked or closed outcome above, because
                            // this block runs after it. Every editing and check button is disabled
                            // and the voided picture replaces the earlier one.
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
                        // Browse mode always locks the header and the grid input.
                        Sub_LrtextStatus(false);
                        grdStatus = false;
                    }
                    break;
                // New and edit modes set the same controls. Navigation, preview and status buttons
                // are off; row, save, abandon and red/blue are on; the status picture is hidden.
                case ClsPub.Enum_BillStatus.NewBill:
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
                        redblue.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    break;
                case ClsPub.Enum_BillStatus.EditBill:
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
                        redblue.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    break;
            }
        }

        //界面是否允许存盘
        private bool Sub_AllowSave()
        {
            //检查验收、保管员是否有值
            if (ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                // A Tag that ClsPub.isLong reads as 0 counts as not chosen. Only the acceptance
                // person and the keeper are required; warehouse and department are not checked
                // here.
                MessageBox.Show("验收没有选择！", "提示"); return false;
            }
            if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示"); return false;
            }
            //检查单据号
            if (BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                // The duplicate check gets the number, the mode and BillOld's ID together. After
                // Sub_AddBill, that ID comes from a fresh BillOld.
                MessageBox.Show("单据号重复！不允许保存！", "提示"); return false;
            }
            //检查表体是否存在

            bool result = false;
            // At least one grid row must count as filled; IsNullRow judges each row by HMaterIDCol
            // through the shared helper.
            for (int i = 0; i < grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    result = true;
                    break;
                }
            }
            if (result == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;     //全体空行
            }
            return true;
        }
        private bool Sub_SaveBill()
        {
            ClsKf_ProductInBillSub SubBill = new ClsKf_ProductInBillSub();
            BillNew = new ClsKf_ProductInBill();
            // Validation runs before any screen value is read. After it passes, edit mode copies
            // BillOld's internal ID onto BillNew so ModifyBill updates the same record.
            lblCaption.Focus();
            //存盘前检查
            if (!Sub_AllowSave())
                return false;
            //处理要存盘的单据数据
            if (BillStatus == ClsPub.Enum_BillStatus.EditBill)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == ClsPub.Enum_BillStatus.CopyBill)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            //获得单据的会计年月
            int yy = 0;
            int mm = 0;
            string sErrorInfo = "";
            // The bill date must fall in an allowed accounting period. The helper returns the year
            // and month, which are stored on the header, or a reason that aborts the save.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref yy, ref mm, ref sErrorInfo))
            {
                MessageBox.Show(sErrorInfo, "提示");
                return false;
            }
            BillNew.omodel.HYear = yy;
            BillNew.omodel.HPeriod = mm;

            //表头数据
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Supplier, second warehouse, employee and manager have no control on this form and
            // are saved as 0. The other header IDs come from each box's Tag.
            BillNew.omodel.HSupID = 0;
            BillNew.omodel.HWHID = ClsPub.isLong(txtHWHID.Tag);
            BillNew.omodel.HSCWHID = 0;
            BillNew.omodel.HEmpID = 0;
            BillNew.omodel.HManagerID = 0;
            BillNew.omodel.HSecManagerID = ClsPub.isLong(txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(txtHDeptID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
            BillNew.omodel.HRedBlueFlag = redblue.Checked;
            BillNew.DetailColl = new List<ClsKf_ProductInBillSub>();
            //表体数据
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {

                // Only rows with a material ID become details; blank rows are skipped.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    ClsKf_ProductInBillSub oDetail = new ClsKf_ProductInBillSub();
                    //表体通用可选项
                    oDetail.HEntryID = i + 1;
                    oDetail.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oDetail.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oDetail.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oDetail.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oDetail.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oDetail.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oDetail.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oDetail.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oDetail.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oDetail.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    //表体本单据
                    oDetail.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oDetail.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    oDetail.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    oDetail.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    oDetail.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);

                    oDetail.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oDetail.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    if (oDetail.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    // Red bills store quantity and money negated, so 5 units worth 100 are saved
                    // as -5 and -100. Price keeps its sign.
                    if (redblue.Checked == true)
                    {
                        oDetail.HQty = -oDetail.HQty;
                        oDetail.HMoney = -ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }
                    else
                    {
                        oDetail.HQty = +oDetail.HQty;
                        oDetail.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }

                    oDetail.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oDetail.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    oDetail.HSCWHID = 0;
                    oDetail.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    oDetail.HSCSPID = 0;
                    oDetail.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                    oDetail.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oDetail.HEngineNum = ClsPub.isStrNull(grdMain.Rows[i].Cells[HEngineNumCol].Value);
                    oDetail.HUnderPanNum = ClsPub.isStrNull(grdMain.Rows[i].Cells[HUnderPanNumCol].Value);
                    oDetail.HLeaveFactCard = ClsPub.isStrNull(grdMain.Rows[i].Cells[HLeaveFactCardCol].Value);
                    oDetail.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    oDetail.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    oDetail.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    oDetail.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    oDetail.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    oDetail.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);

                    BillNew.DetailColl.Add(oDetail);
                }
            }
            //存盘
            Boolean Result;
            // NewBill goes to AddBill; every other mode goes to ModifyBill with the ID copied
            // earlier.
            if (BillStatus == ClsPub.Enum_BillStatus.NewBill)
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
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // After an add, BillOld takes BillNew's internal ID and the bill is reloaded from
                // storage, so the labels reflect what was saved. After an edit, the screen is kept
                // and only the mode returns to browse.
                if (BillStatus == ClsPub.Enum_BillStatus.NewBill)
                {
                    BillStatus = ClsPub.Enum_BillStatus.BrowseBill;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.EditBill)
                {
                    BillStatus = ClsPub.Enum_BillStatus.BrowseBill;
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

        //单据表格输出设置
        private void initGrid()
        {
            // Sixty columns match the index constants 0 to 59. The shared first step applies the
            // layout stored under this form's name before headers and visibility are set here.
            grdMain.ColumnCount = 60;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);
            grdMain.Columns[HSubjoinCol].HeaderText = "附加属性";
            grdMain.Columns[HColorCol].HeaderText = "颜色";
            grdMain.Columns[HEngineNumCol].HeaderText = "发动机号";
            grdMain.Columns[HUnderPanNumCol].HeaderText = "底盘号";
            grdMain.Columns[HLeaveFactCardCol].HeaderText = "出厂证";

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

            // ID and helper columns stay hidden; the user works with the code and name columns
            // instead.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;

            grdMain.Columns[HSPIDCol].Visible = false;
            grdMain.Columns[HSCSPIDCol].Visible = false;
            grdMain.Columns[HSPGroupIDCol].Visible = false;
            grdMain.Columns[HSCSPNumberCol].Visible = false;
            grdMain.Columns[HSCSPNameCol].Visible = false;
            grdMain.Columns[HSPGroupNumberCol].Visible = false;
            grdMain.Columns[HSPGroupNameCol].Visible = false;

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
            grdMain.Columns[HSCWHNumberCol].Visible = false;
            grdMain.Columns[HSCWHNameCol].Visible = false;
            grdMain.Columns[HSubjoinCol].Visible = false;
            grdMain.Columns[HColorCol].Visible = false;
            grdMain.Columns[HEngineNumCol].Visible = false;
            grdMain.Columns[HUnderPanNumCol].Visible = false;
            grdMain.Columns[HLeaveFactCardCol].Visible = false;
            grdMain.Columns[HPOOrderInterIDCol].Visible = false;
            grdMain.Columns[HPOOrderEntryIDCol].Visible = false;
            grdMain.Columns[HPOOrderBillNoCol].Visible = false;
            grdMain.Columns[HSeOrderInterIDCol].Visible = false;
            grdMain.Columns[HSeOrderEntryIDCol].Visible = false;
            grdMain.Columns[HSeOrderBillNoCol].Visible = false;
            grdMain.Columns[HPriceDecimalCol].Visible = false;
            grdMain.Columns[HQtyDecimalCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HRelationQtyCol].Visible = false;
            grdMain.Columns[HRelationMoneyCol].Visible = false;
            grdMain.Columns[HCloseManCol].Visible = false;
            grdMain.Columns[HEntryCloseDateCol].Visible = false;
            grdMain.Columns[HCloseTypeCol].Visible = false;
            //设置列显示权限
            if (!ClsPub.Security_Log(ModRightNameQty, 1, false, ClsPub.CurUserName))
            {
                grdMain.Columns[HQtyCol].Visible = false;
            }
            else
            {
                grdMain.Columns[HQtyCol].Visible = true;
            }
            if (!ClsPub.Security_Log(ModRightNameMoney, 1, false, ClsPub.CurUserName))
            {
                grdMain.Columns[HMoneyCol].Visible = false;
                grdMain.Columns[HPriceCol].Visible = false;
            }
            else
            {
                grdMain.Columns[HMoneyCol].Visible = true;
                grdMain.Columns[HPriceCol].Visible = true;
            }


            // Column indexes are joined as text. The editable list becomes
            // "21,3,7,10,12,15,17,18,19,22,23,25,31,37,46" and the totalled list "21,20,23", in
            // the order written here.
            string sAllowEditCol = HQtyCol + "," +
                                 HMaterNumberCol + "," +
                                 HPropertyNumberCol + "," +
                                 HSecUnitNumberCol + "," +
                                 HSecUnitRateCol + "," +
                                 HUnitNumberCol + "," +
                                 HEngineNumCol + "," +
                                 HUnderPanNumCol + "," +
                                 HLeaveFactCardCol + "," +
                                 HPriceCol + "," +
                                 HMoneyCol + "," +
                                 HWHNumberCol + "," +
                                 HSPNumberCol + "," +
                                 HSPGroupNumberCol + "," +
                                 HRemarkCol;
            string sTotalCol = HQtyCol + "," +
                                 HQtyMustCol + "," +
                                 HMoneyCol;
            Xt_BaseBillFun.initGridLast(sAllowEditCol, sTotalCol, oSumGrid);

            // The red flag picks the grid style, which is why redblue must be set before
            // Sub_ClearBill or Sub_AddBill runs initGrid.
            if (this.redblue.Checked == true)
            {
                oSumGrid.SetGridRedMain();
            }
            else
            {
                oSumGrid.SetGridMain();
            }
        }
        //单据表格操作处理：行统计/列统计
        private void RowCount(int sRow, int sTag)    //sTag=0,表示行 sTag=1,表示列
        {
            // Row mode sets money to price times quantity, passed through ClsPub.isDoule with 2
            // decimals; price 2.5 and quantity 4 give 10. It runs after every cell edit, so money
            // typed by hand is replaced when any cell in that row finishes editing.
            if (sTag == 0)
            {
                double SumMoney = 0;

                //行数量统计单价*数量
                SumMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = ClsPub.isDoule(SumMoney, 2);
            }
            else
            {
                double SumQty = 0;
            }
        }
        //检查单元格操作(允许操作：true/不允许操作：false)
        public bool CheckGridCell(Cell oCell)
        {
            // Returns false for the material code and unit name columns. For any other column it
            // clears oSumGrid.EditStatus and returns true.
            int Row = oCell.Row;
            int Col = oCell.Col;
            if (Col == HMaterNumberCol)
            {
                return false;
            }
            else if (Col == HUnitNameCol)
            {
                return false;
            }
            oSumGrid.EditStatus = false;
            return true;
        }
        //检查行
        private bool CheckGridRow(int Row)
        {
            Cell Acell = new Cell();
            int Col = 0;
            return true;

        }

        //表格按键处理
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsIF_Property_View oProperty = new ClsIF_Property_View();
            ClsIF_StockPlace_View Placeview = new ClsIF_StockPlace_View();
            ClsIF_StockPlaceGroup_View GroupView = new ClsIF_StockPlaceGroup_View();



            // Keys are handled only in new or edit mode. oSumGrid is then marked as editing and F7
            // acts according to the column.
            if (!grdStatus)  //不允许编辑
            {
                return;
            }
            oSumGrid.EditStatus = true;

            // sKeyCode is KeyEventArgs.KeyValue, compared with the Keys values cast to char.
            switch (sKeyCode)                          //按键[F7]
            {
                case (char)Keys.F7:                    //选择
                    switch (sCol)
                    {
                        case HMaterNumberCol:
                            // Choosing a material fills ID, code, name, model and base unit, sets
                            // the row's warehouse from the header warehouse Tag, and starts the
                            // quantity at 1. The editing box text is set as well. DataGridView
                            // writes the editing control's text into the cell when the edit ends,
                            // which would otherwise put back what was typed.
                            ClsBaseSelect_InterFace.SetGridByMater(grdMain, sRow, HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol);//物料获取 
                            ClsPub_BLL.SetGridWarehouse_IF(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HPropertyNumberCol:
                            oProperty.WherePart = "";
                            // An empty WherePart lists every property; cancelling the picker
                            // clears the three property cells.
                            if (oProperty.RefreshView())
                            {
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
                            // The secondary-unit and base-unit pickers use the same helper but
                            // write into different column triples.
                            ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);//辅助计量单位获取 
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            ClsBaseSelect_InterFace.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);//单位获取 
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            ClsBaseSelect_InterFace.SetGridByWarehouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);//仓库获取 
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSPNumberCol:
                            // The chosen place ID is looked up again to reach its group, so place
                            // and group are filled together. With no selection, the place cells
                            // and the group ID are cleared.
                            Placeview.WherePart = "";
                            if (Placeview.RefreshView())
                            {
                                if (Placeview.GetInfoByID(Placeview.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HSPIDCol].Value = Placeview.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HSPNumberCol].Value = Placeview.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HSPNameCol].Value = Placeview.omodel.HName;
                                    if (GroupView.GetInfoByID(Placeview.omodel.HSPGroupID))
                                    {
                                        grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = GroupView.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = GroupView.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = GroupView.omodel.HName;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                    }
                                    oEdit.Text = Placeview.omodel.HNumber;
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
                        case HSPGroupNumberCol:
                            GroupView.WherePart = "";
                            // Picking a group directly replaces whatever group the place lookup
                            // filled.
                            if (GroupView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = GroupView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = GroupView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = GroupView.oModel.HName;
                                EditingControl.Text = GroupView.oModel.HNumber;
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
                case (char)Keys.F6:
                	
                	int x;
                    x=sCol;
                    
                    break;
            }
        }
        private bool IsNullRow(Int32 Row)
        {
            // Delegates to the shared helper, with HMaterIDCol as the column that decides whether
            // the row is empty.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // CurrentCell supplies the column. The edit is cancelled whenever
            // Xt_BaseBillFun.AllowEdit returns true for the mode, oSumGrid and that column.
            Int32 Col = grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, Col))
            {
                e.Cancel = true;
            }

        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Scrolling moves the columns, so the totals grid is realigned and the current row
            // shown again.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // After an edit, the totals are refreshed and the row's money recomputed. The KeyDown
            // handler is removed so the next EditingControlShowing attaches it only once.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(this.EditingControl_KeyDown);
                EditingControl = null;
            }

        }
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Outside the edit modes, leaving a cell does nothing; otherwise the totals grid is
            // refreshed.
            if (!grdStatus)  //不允许编辑
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row)) { }
        }
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            //列宽改变时刷新底部表格
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text-box editors get the F7 key handler; other editing controls are left alone.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Passes the current row and column, with the stored editing control, to Sub_GridKey.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            //行头宽度改变时刷新底部表格
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // The template dialog is keyed by ModName and ModCaption. Only an OK result loads the
            // chosen template file and opens a preview.
            Gy_OpenTmp mf = new Gy_OpenTmp();
            mf.sBillName = ModName;
            mf.sBillModel = ModCaption;
            mf.ShowDialog();
            if (mf.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(mf.sOpenTmp);
                Report.PrintPreview(true);
            }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report is created for each use, loaded from the chosen file, and given this
            // form's record handlers. Header values are written before each record is posted, and
            // grid rows are fetched as records.
            Report = new GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Field names must match the names in the template exactly. The date is written with
            // DateTime.ToString in the current culture.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            System.Data.DataTable oDataTable = new DataTable();
            // The grid rows are copied into the report through an empty DataTable, keyed on the
            // material ID column.
            Utility.FillRecordToReport(Report, grdMain, oDataTable, HMaterIDCol);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog only, with no preview or print afterwards.
            Gy_OpenTmp mf = new Gy_OpenTmp();
            mf.sBillName = ModName;
            mf.sBillModel = ModCaption;
            mf.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // Same flow as preview, but sends the report to the printer.
            Gy_OpenTmp mf = new Gy_OpenTmp();
            mf.sBillName = ModName;
            mf.sBillModel = ModCaption;
            mf.ShowDialog();
            if (mf.OKTag == ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(mf.sOpenTmp);
                Report.Print(true);
            }

        }

        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            // The source type text chooses which list opens. The production task list is refreshed
            // with a blank filter; the return-notice list is filtered to lines where 数量 exceeds
            // 入库数量. A selection is written to the grid through FillSelectData; manual entry opens
            // nothing.
            if (cmbSourceBillType.Text.Trim() == "生产任务单")
            {
                Cls_S_IF_ICMOBill bill = new Cls_S_IF_ICMOBill();
                string sWhere = " ";
                if (bill.Refresh(sWhere))
                {
                    FillSelectData(bill.oBillSelectColl);
                }
            }

            if (cmbSourceBillType.Text.Trim() == "KD退货通知单")
            {
                string sWhere = " and 数量>入库数量";
                Cls_S_K3_SeOutStockBillList bill = new Cls_S_K3_SeOutStockBillList();
                if (bill.Refresh2(sWhere))
                {
                    FillSelectData(bill.oBillSelectColl);
                }
            }
            else
            {
            }
        }

        private void FillSelectData(List<BillSelect> oList)
        {
            System.Data.DataSet ds;
            SQLHelper.ClsCN oCls = new SQLHelper.ClsCN();
            // Changelock is held for the whole fill and released before the totals refresh.
            // initGrid rebuilds the grid layout before any rows are added.
            oSumGrid.Changelock = true;
            initGrid();
            // i is the entry's position in oList, starting at 0, and is used as the grid row to
            // write.
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                i++;
                if (oSelect.BillType == "3710")       //生产任务单
                {
                    grdMain.Rows.Add();
                    // Application.DoEvents lets the window repaint between rows during a long
                    // fill.
                    Application.DoEvents();
                    // Each selected entry is looked up in the view by its main and sub IDs. The
                    // writer uses only the first returned row, and an empty result table makes
                    // Rows[0] throw.
                    ds = oCls.RunProcReturn("select * from h_v_IF_ICMOBillList where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_IF_ICMOBillList");
                    Sub_WriteInForm(ds.Tables[0], i);
                    Application.DoEvents();
                }
                if (oSelect.BillType == "82")         //退货通知单
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    ds = oCls.RunProcReturn("select * from h_v_IF_SeOutStockBackBillList  where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_IF_SeOutStockBackBillList");
                    Sub_WriteInForm_SeOut(ds.Tables[0], i);
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInForm(System.Data.DataTable oTable, int i)
        {
            //写表头
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["生产车间"].ToString();
            //写表体
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            // Only the planned quantity is copied, into the expected-quantity column; actual
            // quantity, price and money are left for the user.
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["计划生产数量"]);
        }
        private void Sub_WriteInForm_SeOut(System.Data.DataTable oTable, int i)
        {
            //写表头
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门"].ToString();

            //写表体
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["产品规格"].ToString();
            // Batch number and source bill number both take the source bill's number.
            grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["单据号"]);
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["单位名称"].ToString();
            // Expected and actual quantity both take the notice quantity at 2 decimals; price
            // takes 4 decimals and money 2.
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"], 2);
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["数量"], 2);
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"], 4);
            grdMain.Rows[i].Cells[HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["金额"], 2);
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["收货仓库"].ToString();
            grdMain.Rows[i].Cells[HQtyDecimalCol].Value = oTable.Rows[0]["HQtyDecimal"].ToString();
            grdMain.Rows[i].Cells[HPriceDecimalCol].Value = oTable.Rows[0]["HPriceDecimal"].ToString();
            //隐藏
            grdMain.Rows[i].Cells[HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HSourceBillTypeCol].Value = oTable.Rows[0]["hbilltype"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            // Money is then recomputed from price and quantity, replacing the value copied just
            // above.
            RowCount(i, 0);
        }

        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            // After the header warehouse is picked, the shared helper writes its ID into the
            // grid's warehouse columns, with the material column passed as well.
            ClsBaseSelect_InterFace.SetTextByWarehouse(this.txtHWHID);
            ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHWHID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByEmp(this.txtHSecManagerID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByEmp(this.txtHKeeperID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHKeeperID);
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect_InterFace.SetTextByDept(this.txtHDeptID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }
        //是否更改源单红字转换和蓝字转换
        private void Sub_ChangeSourceBill()
        {
            // Has an effect only in new or edit mode, where redblue is enabled. Cancelling flips
            // redblue back, so the click has no effect. Confirming resets the source type list to
            // its two entries with the first selected and starts a new bill, discarding the
            // unsaved one, so initGrid rebuilds the grid in the new colour.
            if (BillStatus == ClsPub.Enum_BillStatus.NewBill || BillStatus == ClsPub.Enum_BillStatus.EditBill)
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    {

                        if (this.redblue.Checked == true)
                        {
                            redblue.Checked = false;
                        }
                        else
                        {
                            redblue.Checked = true;
                        }
                    } 
                }
                else
                {
                    cmbSourceBillType.Items.Clear();
                    if (redblue.Checked == false)
                    {
                        cmbSourceBillType.Items.Add("生产任务单");
                        cmbSourceBillType.Items.Add("手工录入");
                        cmbSourceBillType.SelectedIndex = 0;
                    }
                    else if (redblue.Checked == true)
                    {
                        cmbSourceBillType.Items.Add("生产任务单");
                        cmbSourceBillType.Items.Add("手工录入");
                        cmbSourceBillType.SelectedIndex = 0;
                    }
                    else
                    {
                    }
                    Sub_AddBill();
                }
            }

        }
        //红冲
        private void redblue_Click(object sender, EventArgs e)
        {
            // The button does not toggle itself on click, so Checked is flipped here before
            // Sub_ChangeSourceBill, which may flip it back.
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

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Lets the user choose hidden columns for this form's grid, then applies the saved
            // choice from the application path.
            Gy_GridView_Hide mf = new Gy_GridView_Hide();
            mf.KeyItem = this.Name;
            mf.oGrd = grdMain;
            mf.ShowDialog();

            ClsPub.HideGridView(grdMain, this.Name, ClsPub.AppPath);
        }

        /// <summary>
        /// The menu items call the same routines as the matching toolbar buttons.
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

        private void msg_Click(object sender, EventArgs e)
        {
            OA_EmpMessageBill mf;
            Int64 iInterID = 0;

            // Messages are tied to a saved bill, so nothing opens while HInterID is 0.
            iInterID = ClsPub.isLong(BillOld.omodel.HInterID);


            if (iInterID == 0)
                return;

            //按单据号查找相关消息
            mf = new OA_EmpMessageBill();
            // The window gets the internal ID in both relation ID fields, ModName as the bill type
            // and the number shown on screen. Show opens it without blocking this form.
            mf.HRelationInterID = iInterID;
            mf.HRelationEntryID = iInterID;
            mf.HRelationBillType = ModName;
            mf.HRelationBillNo = txtHBillNo.Text;
            mf.Show();
        }

    }
}
