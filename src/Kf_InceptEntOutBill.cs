/*
 * Runs an edit form for one stored bill, with a header (warehouse, acceptance, keeper, department,
 * dates) and a grid of detail lines. Bills move between storage and screen through
 * ClsKf_InceptEntOutBill objects: BillOld is the bill last loaded or saved, and BillNew is rebuilt
 * from the screen on each save. BillStatus picks the mode, and Sub_OperStatus turns toolbar
 * buttons and editing on or off from it and, in read mode, from the audit labels. Loading runs
 * Sub_ShowBill, then Sub_ClearBill, then initGrid, and fills cells through the column constants;
 * Sub_SaveBill reads the same cells back. Red bills store quantity and money negated and show them
 * positive. A one-shot timer tick after Load decides whether to show BillOld or start a new bill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using Pub_Class;
using DBUtility;
using BLL;
using Model;
using DAL;
using Enum_BillStatus = Pub_Class.ClsPub.Enum_BillStatus;
namespace WarM
{
    public partial class Kf_InceptEntOutBill : Form
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Only builds the designer controls. Grid columns, the summary helper and the first bill
        /// are set up later, by the Load handler and by the first timer tick.
        /// </summary>
        public Kf_InceptEntOutBill()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Resets the form to an empty bill: the shared helper clears the header controls, the
        /// audit labels are reset, and initGrid rebuilds the grid. initGrid reads redblue.Checked
        /// to choose red or normal grid styling, so the button must already hold the wanted state.
        /// </summary>
        public void Sub_ClearBill()
        {

            // The helper only clears controls inside gbUp; the audit labels live on panel2 and are
            // handled one by one below.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);

            // A cleared bill shows the current user as maker before anything is stored; every
            // other audit label is blanked.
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
            this.initGrid();
        }

        //显示单据
        public void Sub_ShowBill()
        {
            // Lookup views that turn stored IDs into codes and names. oEmp and oUnit are each used
            // for two lookups, so each result is read from omodel right after its own GetInfoByID
            // call.
            ClsGy_Warehouse_View oWh = new ClsGy_Warehouse_View();
            ClsGy_Employee_View oEmp = new ClsGy_Employee_View();
            ClsGy_Department_View oDept = new ClsGy_Department_View();
            ClsGy_Material_View oMater = new ClsGy_Material_View();
            ClsGy_Property_View oPro = new ClsGy_Property_View();
            ClsGy_Unit_View oUnit = new ClsGy_Unit_View();
            ClsGy_StockPlace_View oSP = new ClsGy_StockPlace_View();
            ClsGy_StockPlaceGroup_View oSPGroup = new ClsGy_StockPlaceGroup_View();
            // Reloads the bill whose HInterID BillOld already holds. On failure the message from
            // ClsPub.sExeReturnInfo is shown and the screen, grid and buttons are left as they
            // were.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //红蓝字先定，清空时表格按它重建
            redblue.Checked = BillOld.omodel.HRedBlueFlag;
            // Clearing also resets the audit labels, so a stored empty value shows as empty rather
            // than as the previous bill's text.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            // Date, remark, explanation and internal number are copied directly; header IDs need
            // the lookups that follow.
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Each header ID is resolved to a display name, and the ID is kept in Tag, which
            // Sub_SaveBill reads back. When a lookup fails only the text is blanked; Tag is not
            // touched in that branch.
            if (oWh.GetInfoByID(BillOld.omodel.HWHID) == true)
            {
                txtHWHID.Text = oWh.omodel.HName;
                txtHWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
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
            // Audit fields are copied as stored strings; Sub_OperStatus later reads the checker,
            // closer and delete labels from here.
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
            // Lines are written in DetailColl order starting at grid row 0. The grid position, not
            // HEntryID, decides where a line lands.
            foreach (ClsKf_InceptEntOutBillSub oSub in BillOld.DetailColl)
            {
                // A row is appended whenever i reaches the last existing row. Starting from 3
                // rows, i=0 and i=1 write in place, i=2 adds a fourth row and i=3 adds a fifth, so
                // row i always exists before its cells are set.
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // The hidden tag column gets "*" for each filled row, the same mark
                // Sub_WriteInForm writes.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                grdMain.Rows[i].Cells[HEntryIDCol].Value = oSub.HEntryID.ToString();
                grdMain.Rows[i].Cells[HMaterIDCol].Value = oSub.HMaterID.ToString();
                // Material code, name and model come from the material record. An unknown ID
                // leaves all three blank, while the hidden ID column still keeps the stored value.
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
                // Property, units, warehouse, location and location group follow the same pattern:
                // the ID goes into a hidden column, the code and name come from a lookup, and both
                // are blank when the lookup fails.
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
                    // Example: a red line stored with HQty -5 and HMoney -60 shows 5 and 60, the
                    // values that were entered before Sub_SaveBill negated them.
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                }
                // Price keeps its stored sign in both cases; only quantity and money are flipped.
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
                grdMain.Rows[i].Cells[HRemarkCol].Value = oSub.HRemark;
                // Order, source and closing fields are written as text, and Sub_SaveBill parses
                // them again with the ClsPub converters.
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
                // Relation quantity and money are filled here, and Sub_SaveBill reads them back;
                // no other method here writes them.
                grdMain.Rows[i].Cells[HRelationQtyCol].Value = oSub.HRelationQty.ToString();
                grdMain.Rows[i].Cells[HRelationMoneyCol].Value = oSub.HRelationMoney.ToString();
                grdMain.Rows[i].Cells[HCloseManCol].Value = oSub.HCloseMan;
                grdMain.Rows[i].Cells[HEntryCloseDateCol].Value = oSub.HEntryCloseDate.ToString();
                grdMain.Rows[i].Cells[HCloseTypeCol].Value = oSub.HCloseType.ToString();
                i++;
            }
            // The summary row is refreshed only after all lines are written. Sub_OperStatus runs
            // last because it reads the checker, closer and delete labels filled above to decide
            // which buttons to enable.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        /// <summary>
        /// Puts a shown bill into edit mode after reloading it, so the checks use the stored state
        /// rather than what is on screen. Editing is refused when the bill has a checker, when
        /// HBillStatus is above 1, or when Fun_AllowEditBill says no. Each refusal shows a message
        /// and keeps read mode.
        /// </summary>
        private void Sub_EditBill()
        {
            string sTmp = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sTmp))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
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
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sTmp))
            {
                MessageBox.Show(sTmp + "，不允许修改", "提示");
                return;
            }
            // Edit mode enables the header, grid editing, save and abandon. The updater label
            // shows the current user, and the bill number box is locked so an edit keeps its
            // number.
            BillStatus = Enum_BillStatus.EditBill;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            this.txtHBillNo.Enabled = false;
        }

        /// <summary>
        /// Deletes the shown bill after the same reload-and-check sequence as Sub_EditBill,
        /// followed by a confirmation. After a successful delete the form moves to the next bill by
        /// the still-displayed number, else to the previous one, else to an empty form.
        /// </summary>
        private void Sub_DeleteBill()
        {
            string sTmp = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sTmp))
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
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sTmp))
            {
                MessageBox.Show(sTmp + "，不允许删除", "提示");
                return;
            }
            // The confirmation comes after all checks, so a refused delete never asks.
            if (MessageBox.Show("确定要删除当前单据？", "提示",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            // BillChange is set on both outcomes of the delete call, whether the delete succeeds
            // or not.
            if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                BillChange = true;
                MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            MessageBox.Show("删除成功", "提示");
            // A fresh BillOld replaces the deleted one. Sub_Next and Sub_Prev search from
            // txtHBillNo, which still holds the deleted bill's number, and an HInterID of 0
            // afterwards is taken to mean neither call loaded a bill.
            BillOld = new ClsKf_InceptEntOutBill();
            Sub_Next();
            if (BillOld.omodel.HInterID == 0)
            {
                Sub_Prev();
            }
            if (BillOld.omodel.HInterID == 0)
            {
                Sub_ClearBill();
            }
            BillStatus = Enum_BillStatus.ReadBill;
            Sub_OperStatus();

        }

        /// <summary>
        /// Stores the current column layout of grdMain under the form's Name, which the designer
        /// sets to ModRightName.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Adds a line through the summary helper, which Load connects to both grdMain and grdSum.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(oSumGrid);
        }

        /// <summary>
        /// Removes a line through the same helper, keeping grdSum tied to grdMain.
        /// </summary>
        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(oSumGrid);
        }

        /// <summary>
        /// Restores the default column layout for this form's Name.
        /// </summary>
        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(grdMain, this.Name);
        }

        //放弃
        private void Sub_AbandonBill()
        {
            // Acts only in add or edit mode. On confirmation the unsaved work is dropped by
            // jumping to the first stored bill, or to a new empty bill when none exists; Cancel
            // keeps editing.
            if (this.BillStatus == Enum_BillStatus.AddBill || this.BillStatus == Enum_BillStatus.EditBill)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Sub_First();
                }
            }
        }

        /// <summary>
        /// These indexes are positions in grdMain. initGrid, Sub_SaveBill, Sub_WriteInForm and the
        /// F7 lookups all address cells through them.
        /// </summary>
        public const short HTagCol = 0;       //行标记列
        /// <summary>
        /// Load hands this index to oSumGrid as its NoCol.
        /// </summary>
        public const short HSnoCol = 1;       //序号列 
        public const short HMaterIDCol = 2;   //物料ID列
        public const short HMaterNumberCol = 3;   //物料代码列
        public const short HMaterNameCol = 4; //物料名称列
        public const short HMaterModelCol = 5;   //物料规格列

        public const short HPropertyIDCol = 6;     //辅助属性ID列
        public const short HPropertyNumberCol = 7;    //辅助属性代码列
        public const short HPropertyNameCol = 8;     //辅助属性名称列
        public const short HSecUnitIDCol = 9;       //单位ID列
        public const short HSecUnitNumberCol = 10;      //单位代码列
        public const short HSecUnitNameCol = 11;        //单位名称列
        public const short HSecUnitRateCol = 12;   //换算率　
        public const short HSubjoinCol = 13;        //附加属性列
        public const short HColorCol = 14;      //颜色列

        public const short HUnitNumberCol = 15;      //计量单位代码列
        public const short HUnitNameCol = 16;        //计量单位名称列

        public const short HQtyMustCol = 17;         //应收数量列
        public const short HQtyCol = 18;             //数量列
        public const short HPriceCol = 19;           //单价列
        public const short HMoneyCol = 20;           //金额列

        public const short HWHIDCol = 21;            //调入库ID列
        public const short HWHNumberCol = 22;        //调入库代码列
        public const short HWHNameCol = 23;          //调入库名称列
        /// <summary>
        /// The HSC warehouse and location columns, 24 to 26 and 30 to 32, are hidden by initGrid,
        /// and Sub_SaveBill always stores 0 for their IDs.
        /// </summary>
        public const short HSCWHIDCol = 24;          //调出库ID列
        public const short HSCWHNumberCol = 25;      //调出库代码列
        public const short HSCWHNameCol = 26;        //调出库名称列

        public const short HSPIDCol = 27;            //调入仓位ID列
        public const short HSPNumberCol = 28;        //调入仓位代码列
        public const short HSPNameCol = 29;          //调入仓位名称列
        public const short HSCSPIDCol = 30;          //调出仓位ID列
        public const short HSCSPNumberCol = 31;      //调出仓位代码列
        public const short HSCSPNameCol = 32;         //调出仓位名称列
        public const short HSPGroupIDCol = 33;       //调入仓位组ID列
        public const short HSPGroupNumberCol = 34;   //调入仓位组代码列
        public const short HSPGroupNameCol = 35;     //调入仓位组名称列
        public const short HBatchNoCol = 36;      //批次列

        /// <summary>
        /// initGrid titles columns 37 to 39 as purchase-order fields and columns 40 to 42 as
        /// sales-order fields.
        /// </summary>
        public const short HPOOrderInterIDCol = 37;   //订单主内码列
        public const short HPOOrderEntryIDCol = 38;   //订单子内码列
        public const short HPOOrderBillNoCol = 39;   //订单号列
        public const short HSeOrderInterIDCol = 40;   //订单主内码列
        public const short HSeOrderEntryIDCol = 41;   //订单子内码列
        public const short HSeOrderBillNoCol = 42;   //订单号列

        public const short HRemarkCol = 43;             //备注列
        public const short HSourceInterIDCol = 44;       //源单主内码列
        public const short HSourceEntryIDCol = 45;       // 源单分录内码列
        public const short HSourceBillNoCol = 46;       // 源单单号列
        public const short HSourceBillTypeCol = 47;       // 源单类型列
        public const short HRelationQtyCol = 48;       // 关联数量列
        public const short HRelationMoneyCol = 49;       // 关联金额列
        public const short HCloseManCol = 50;       // 行关闭人列
        public const short HEntryCloseDateCol = 51;       // 手工关闭时间列
        public const short HCloseTypeCol = 52;       //手工关闭列

        /// <summary>
        /// Entry ID and unit ID sit at the end, so the highest index is 54 and initGrid's
        /// ColumnCount of 55 is the smallest count that covers every constant. A new column needs
        /// both an index here and a larger count there.
        /// </summary>
        public const short HEntryIDCol = 53;        //分录ID列
        public const short HUnitIDCol = 54;        //计量单位ID列
        //模块名
        public const string ModName = "1213";
        //模块标题
        public const string ModCaption = "受托加工出库单";
        //权限模块名(新增修改属于一个权限)
        public const string ModRightName = "Kf_InceptEntOutBill";
        /// <summary>
        /// These right names go to ClsPub.Security_Log. Check guards check and reverse check, Close
        /// guards close and restore, Delete guards void and un-void, and Qty and Money decide in
        /// initGrid whether the quantity, price and money columns are visible.
        /// </summary>
        public const string ModRightNameEdit = "Kf_InceptEntOutBill_Edit";
        public const string ModRightNameCheck = "Kf_InceptEntOutBill_Check";
        public const string ModRightNameClose = "Kf_InceptEntOutBill_Close";
        public const string ModRightNameDelete = "Kf_InceptEntOutBill_Delete";
        public const string ModRightNameMoney = "Kf_InceptEntOutBill_Money";
        public const string ModRightNameQty = "Kf_InceptEntOutBill_Qty";

        /// <summary>
        /// BillNew is recreated on every save and filled from the screen. BillOld is the bill last
        /// loaded or saved, and its HInterID drives reloads, edits, deletes and status actions.
        /// </summary>
        public ClsKf_InceptEntOutBill BillNew = new ClsKf_InceptEntOutBill();
        public ClsKf_InceptEntOutBill BillOld = new ClsKf_InceptEntOutBill();
        /// <summary>
        /// Set true after a save, a delete attempt, or any check, close or void action and its
        /// reversal.
        /// </summary>
        public bool BillChange = false;
        /// <summary>
        /// Starts as Init. The first timer tick treats any status other than ReadBill as a request
        /// for a new bill.
        /// </summary>
        public ClsPub.Enum_BillStatus BillStatus = ClsPub.Enum_BillStatus.Init;
        public long KeyID;
        /// <summary>
        /// True only in add and edit modes; Sub_GridKey and grdMain_CellLeave do nothing while it
        /// is false.
        /// </summary>
        public bool grdStatus = false;		// 表格编辑状态
        /// <summary>
        /// Its ogrdMain, oGridsum and NoCol are assigned in Load, before the timer tick first
        /// clears or shows a bill.
        /// </summary>
        private ClsGridViewSum oSumGrid = new ClsGridViewSum();	// 合计栏表格操作对象
        // 表格虚拟编辑框
        private DataGridViewTextBoxEditingControl EditingControl = null;
        // 报表对象
        private gregn6Lib.GridppReport Report;


        #endregion

        /// <summary>
        /// Draws a gray underline along the bottom edge of each audit label on panel2, from its
        /// left edge to its right edge. For txtHMaker at (71,13) with size 98x15, the line runs
        /// from (71,28) to (169,28).
        /// </summary>
        private void Kf_InceptEntOutBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(Color.Gray);
            p.Width = 1;

            g.DrawLine(p, new Point(this.txtHMaker.Left, this.txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            g.DrawLine(p, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            g.DrawLine(p, new Point(this.txtHChecker.Left, this.txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            g.DrawLine(p, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            g.DrawLine(p, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            g.DrawLine(p, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            g.DrawLine(p, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            g.DrawLine(p, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            g.DrawLine(p, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            g.DrawLine(p, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Connects the summary helper to grdMain and grdSum and sets the window title and caption
        /// to ModCaption. No bill is loaded here; that waits for timer1's first tick.
        /// </summary>
        private void Kf_InceptEntOutBill_Load(object sender, EventArgs e)
        {
            // NoCol is the sequence column.
            this.oSumGrid.NoCol = HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.Text = Kf_InceptEntOutBill.ModCaption;
            lblCaption.Text = Kf_InceptEntOutBill.ModCaption;
        }

        //首张
        private void Sub_First()
        {
            // Always starts from a fresh BillOld. If no first bill exists, the form falls back to
            // a new empty bill in add mode instead of staying in read mode.
            this.BillStatus = Enum_BillStatus.ReadBill;
            this.BillOld = new ClsKf_InceptEntOutBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
            else
                Sub_AddBill();
        }

        //上一张
        private void Sub_Prev()
        {
            this.BillStatus = Enum_BillStatus.ReadBill;
            // Searches relative to the displayed bill number and keeps the same BillOld object.
            // When nothing earlier exists nothing is redrawn, although BillStatus is already
            // ReadBill.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
                Sub_ShowBill();
        }

        //下一张
        private void Sub_Next()
        {
            this.BillStatus = Enum_BillStatus.ReadBill;
            // Sub_DeleteBill checks BillOld's HInterID after this call to tell whether a following
            // bill was found.
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
                Sub_ShowBill();
        }

        //末张
        private void Sub_Last()
        {
            this.BillStatus = Enum_BillStatus.ReadBill;
            // Unlike Sub_First there is no fallback: with no bills, BillOld is reset but the
            // screen keeps its previous contents.
            this.BillOld = new ClsKf_InceptEntOutBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
                Sub_ShowBill();
        }

        //审核单据
        private void Sub_CheckBill()
        {
            // Every status action follows the same steps. First comes the right check through
            // Security_Log with true as its third argument. Then the shared Fun_Allow rule runs,
            // and its reason is shown on refusal. Last, the BLL call runs on BillOld's HInterID.
            // Success sets BillChange and reloads through Sub_ShowBill, so labels and buttons
            // follow the new stored state.
            if (!ClsPub.Security_Log(Kf_InceptEntOutBill.ModRightNameCheck, (short)Pub_Class.ClsPub.Enum_SecurityLog.Execute, true, ClsPub.CurUserName))
                return;
            string sTmp = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sTmp))
            {
                MessageBox.Show(sTmp + "，不允许审核", "提示");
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
                return;
            }
        }

        //反审核
        private void Sub_AbandonCheck()
        {
            // Uses the same Check right as checking, so one permission covers both directions.
            if (!ClsPub.Security_Log(Kf_InceptEntOutBill.ModRightNameCheck, (short)Pub_Class.ClsPub.Enum_SecurityLog.Execute, true, ClsPub.CurUserName))
                return;
            string sTmp = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sTmp))
            {
                MessageBox.Show(sTmp + "，不允许反审核", "提示");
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
                return;
            }
        }

        //单据关闭
        private void Sub_CloseBill()
        {
            // Closing and restoring share ModRightNameClose.
            if (!ClsPub.Security_Log(Kf_InceptEntOutBill.ModRightNameClose, (short)Pub_Class.ClsPub.Enum_SecurityLog.Execute, true, ClsPub.CurUserName))
                return;
            string sTmp = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sTmp))
            {
                MessageBox.Show(sTmp + "，不允许关闭", "提示");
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

        //单据恢复
        private void Sub_Cancel()
        {
            // Same steps as Sub_CloseBill, reversed through CancelClose.
            if (!ClsPub.Security_Log(Kf_InceptEntOutBill.ModRightNameClose, (short)Pub_Class.ClsPub.Enum_SecurityLog.Execute, true, ClsPub.CurUserName))
                return;
            string sTmp = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sTmp))
            {
                MessageBox.Show(sTmp + "，不允许恢复", "提示");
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

        //单据作废
        private void Sub_Cancelltion()
        {
            // Voiding is guarded by the Delete right. When the reloaded bill has a delete man,
            // Sub_OperStatus disables editing and status actions except un-void.
            if (!ClsPub.Security_Log(Kf_InceptEntOutBill.ModRightNameDelete, (short)Pub_Class.ClsPub.Enum_SecurityLog.Execute, true, ClsPub.CurUserName))
                return;
            string sTmp = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sTmp))
            {
                MessageBox.Show(sTmp + "，不允许作废", "提示");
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

        //单据正常
        private void Sub_AbandonCancelltion()
        {
            // Reverses a void under the same Delete right.
            if (!ClsPub.Security_Log(Kf_InceptEntOutBill.ModRightNameDelete, (short)Pub_Class.ClsPub.Enum_SecurityLog.Execute, true, ClsPub.CurUserName))
                return;
            string sTmp = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sTmp))
            {
                MessageBox.Show(sTmp + "，不允许恢复正常", "提示");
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

        /// <summary>
        /// redblue is cleared first because Sub_AddBill rebuilds the grid through Sub_ClearBill and
        /// initGrid, which style it from redblue.Checked. A new bill therefore starts as a normal
        /// one.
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
        /// Closing raises FormClosing, which stores the grid layout.
        /// </summary>
        private void tc_Click(object sender, EventArgs e)
        {

            this.Close();
        }

        /// <summary>
        /// With editing on, the header group is enabled and the grid takes ClsPub.EditColor. With
        /// editing off, the whole header group is disabled and ViewColor is used. Grid cell edits
        /// are gated separately by grdStatus.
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
        /// Turns the shown bill into a new unsaved one: header and grid stay, a new bill number is
        /// generated, and the audit labels are reset. BillOld keeps the source bill, but
        /// Sub_SaveBill does not copy its HInterID in add mode, so saving stores a separate bill.
        /// </summary>
        private void Sub_CopyBill()
        {
            this.BillStatus = Enum_BillStatus.AddBill;
            Sub_OperStatus();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();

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

        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // timer1 is enabled in the designer, so this runs soon after the form opens, and
            // disabling it first makes the setup run once. A ReadBill status set before opening
            // shows BillOld's bill. Any other status, including the initial Init, starts a new
            // bill and refreshes the summary row.
            timer1.Enabled = false;
            Sub_ControlLocation();
            if (this.BillStatus == Enum_BillStatus.ReadBill)
                Sub_ShowBill();
            else
            {
                Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }
        }

        /// <summary>
        /// 窗体关闭时间（1.用于保存表格列宽设置）
        /// </summary>
        /// <returns></returns>
        private void Kf_InceptEntOutBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Sets BillStatus to AddBill, then stores the grid layout under the form's Name; the
            // close itself is never cancelled here.
            this.BillStatus = Enum_BillStatus.AddBill;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        /// <summary>
        /// 新增单据(增加单据初始化)
        /// </summary>
        /// <returns></returns>
        private void Sub_AddBill()
        {
            #region 单据初始化
            // Both bill objects are replaced, so nothing from the previously shown bill reaches
            // the save path. Status and buttons change before the form is cleared, then
            // ClsPub.CreateBillCode supplies a new number for this bill type.
            BillNew = new ClsKf_InceptEntOutBill();
            BillOld = new ClsKf_InceptEntOutBill();
            BillStatus = Enum_BillStatus.AddBill;
            Sub_OperStatus();
            this.Sub_ClearBill();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            // The number stays editable before saving; Sub_AllowSave rejects a number that already
            // exists.
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
            #endregion
        }

        /// <summary>
        /// 根据表头状态,设置工具栏和状态栏按钮状态，指示当前编辑状态
        /// </summary>
        /// <returns>根据单据状态和锁的状态确定新增、修改、保存、删除按钮的可用状态</returns>

        public void Sub_OperStatus()
        {

            // Read mode sets buttons in two passes: first by check and close state, then a void
            // overrides them. Add and edit modes enable the same set: line add and delete, save,
            // abandon and exit. Navigation, status actions, new, edit, delete and preview are
            // turned off.
            switch (this.BillStatus)
            {
                #region 查看
                case Enum_BillStatus.ReadBill:
                    yl.Enabled=true;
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

                    // Check state is read from the labels Sub_ShowBill filled, not from BillOld,
                    // so the labels must be current before this runs.
                    if (this.txtHChecker.Text.Trim() == "")
                    {//没有被审核
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                    {//审核但没有关闭
                        // Checked but not closed: reverse check and close are offered, edit and
                        // delete are not, and the checked picture is shown.
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // Pictures are loaded from the Pic folder under ClsPub.AppPath each time;
                        // Image.FromFile throws if the file cannot be found.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");

                    }
                    else
                    {//已关闭
                        // Reached only when both checker and closer are set; restore is then the
                        // only one of check, reverse check, close and restore left enabled.
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");


                    }
                    // A void overrides what the check and close pass enabled and leaves un-void as
                    // the only status action. New, navigation, preview and exit stay enabled.
                    if (this.txtHDeleteMan.Text.Trim() == "")
                    {//没有被作废
                        zf.Enabled = true;
                        zc.Enabled = false; 
                    }
                    else
                    {//已作废
                        zf.Enabled = false;
                        zc.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        AddRow.Enabled = false;
                        DelRow.Enabled = false;
                        bc.Enabled = false;
                        fq.Enabled = false;
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }

                    // Read mode always locks the header and the grid.
                    Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    break;
                #endregion
                #region 新增
                case Enum_BillStatus.AddBill:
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
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;


                    Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.pic1.Visible = false;
                    pic1.Image = null;

                    break;
                #endregion
                #region 修改
                // Edit mode enables exactly the same buttons as add mode; Sub_SaveBill tells the
                // two apart through BillStatus.
                case Enum_BillStatus.EditBill:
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
                    gb.Enabled = false;
                    hf.Enabled = false;
                    zf.Enabled = false;
                    zc.Enabled = false;
                    sz.Enabled = false;
                    syz.Enabled = false;
                    xyz.Enabled = false;
                    mz.Enabled = false;
                    tc.Enabled = true;

                    Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.pic1.Visible = false;
                    pic1.Image = null;
                    break;
                    #endregion
            }
        }


        //存盘前检查
        private bool Sub_AllowSave()
        {
            // Checks run in order and stop at the first failure with its own message. Acceptance,
            // keeper and warehouse must each have a nonzero ID in Tag, the bill number must not
            // already exist, and at least one grid row must be filled. The department Tag is not
            // checked, so a bill may be saved with department 0.
            if (Pub_Class.ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                System.Windows.Forms.MessageBox.Show("验收没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                System.Windows.Forms.MessageBox.Show("保管员没有选择！", "提示");
                return false;
            }
            if (Pub_Class.ClsPub.isLong(txtHWHID.Tag) == 0)
            {
                System.Windows.Forms.MessageBox.Show("仓库没有选择！", "提示");
                return false;
            }

            // IsExistBillNo receives the trimmed number, the current status and BillOld's
            // HInterID; in edit mode that ID is the bill being saved.
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, BillOld.omodel.HInterID))
            {
                System.Windows.Forms.MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }

            // A row counts as filled when IsNullRow, which judges the material ID column, says it
            // is not empty; one such row is enough.
            bool bflag = false;
            for (int i = 0; i < this.grdMain.RowCount; i++)
            {
                if (!IsNullRow(i))
                {
                    bflag = true;
                    break;
                }
            }
            if (!bflag)
            {
                System.Windows.Forms.MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }

        //保存
        private bool Sub_SaveBill()
        {
            // Builds BillNew from the screen and stores it. Validation runs first, then the period
            // from the date, then the header, then each grid row with a nonzero material ID. Add
            // mode calls AddBill and reloads the result; any other mode calls ModifyBill on the
            // kept HInterID.
            BillNew = new ClsKf_InceptEntOutBill();
            lblCaption.Focus();
            if (!Sub_AllowSave())
                return false;
            // Only edit and red modes carry the existing HInterID over. After an add, the new ID
            // is read back from BillNew.
            switch (BillStatus)
            {
                case Enum_BillStatus.EditBill:
                    BillNew.omodel.HInterID = BillOld.omodel.HInterID;
                    break;
                case Enum_BillStatus.RedBill:
                    BillNew.omodel.HInterID = BillOld.omodel.HInterID;
                    break;
                default:
                    break;
            }


            int iYear = 0, iPeriod = 0;
            string sRet = "";
            // The bill date must fall in an allowed year and period. Fun_AllowYearPeriod returns
            // both values, which go into the header; a refused date stops the save with the
            // helper's reason.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(dtpHDate.Value, ref iYear, ref iPeriod, ref sRet))
            {
                MessageBox.Show(sRet, "提示");
                return false;
            }

            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            // Header IDs come from the Tag values; the box texts are only for display.
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            // Supplier, send-out warehouse, employee and manager have no control on this form and
            // are always stored as 0.
            BillNew.omodel.HSupID = 0;
            BillNew.omodel.HWHID = ClsPub.isLong(this.txtHWHID.Tag);
            BillNew.omodel.HSCWHID = 0;
            BillNew.omodel.HEmpID = 0;
            BillNew.omodel.HManagerID = 0;
            BillNew.omodel.HSecManagerID = ClsPub.isLong(this.txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(this.txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(this.txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(txtHInnerBillNo.Text);
            // The red flag is taken from the toolbar button at save time, and the same state
            // decides below whether line quantity and money are negated.
            BillNew.omodel.HRedBlueFlag = redblue.Checked;
            BillNew.DetailColl = new List<ClsKf_InceptEntOutBillSub>();
            for (int i = 0; i <= this.grdMain.RowCount - 1; i++)
            {
                // Rows without a material ID are skipped, but HEntryID is still the grid position
                // plus one, so filled rows 0 and 2 become entries 1 and 3.
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    ClsKf_InceptEntOutBillSub oModelSub = new ClsKf_InceptEntOutBillSub();
                    oModelSub.HEntryID = i + 1;
                    oModelSub.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oModelSub.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oModelSub.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oModelSub.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oModelSub.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oModelSub.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oModelSub.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oModelSub.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oModelSub.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    // Closing data, source links and relation values go back as Sub_ShowBill or
                    // Sub_WriteInForm put them in the grid.
                    oModelSub.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    oModelSub.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oModelSub.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    oModelSub.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    oModelSub.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    oModelSub.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oModelSub.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oModelSub.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);

                    // Quantity is checked as entered, before any sign change, so red lines are
                    // also typed as positive numbers. A zero or negative quantity stops the whole
                    // save with the row number, before anything is stored.
                    if (oModelSub.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    // Red bills store both quantity and money negated: entering 5 and 60 stores -5
                    // and -60.
                    if (redblue.Checked)
                    {
                        oModelSub.HQty = -1 * oModelSub.HQty;
                        oModelSub.HMoney = -1 * ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }
                    else
                    {
                        oModelSub.HQty = oModelSub.HQty;
                        oModelSub.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }


                    oModelSub.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    oModelSub.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    oModelSub.HSCWHID = 0;
                    oModelSub.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    oModelSub.HSCSPID = 0;
                    oModelSub.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                    oModelSub.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oModelSub.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    oModelSub.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    oModelSub.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    oModelSub.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    oModelSub.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    oModelSub.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);

                    BillNew.DetailColl.Add(oModelSub);
                }
            }
            bool IsTrue;
            // Any status other than AddBill goes to ModifyBill.
            if (BillStatus == Enum_BillStatus.AddBill)
            {
                IsTrue = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
            }
            else
            {
                IsTrue = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);
            }

            if (IsTrue)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");

                // After an add, BillOld takes the new ID and the bill is reloaded so the screen
                // shows what was stored. After an edit only the mode changes back to read; the
                // screen is not reloaded.
                if (BillStatus == Enum_BillStatus.AddBill)
                {
                    BillStatus = Enum_BillStatus.ReadBill;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == Enum_BillStatus.EditBill)
                {
                    BillStatus = Enum_BillStatus.ReadBill;
                }
                Sub_OperStatus();
                return true;
            }
            else
            {
                // On failure the mode is unchanged, so the user can correct the bill and save
                // again.
                MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return false;
            }
        }

        /// <summary>
        /// Rebuilds grdMain with 55 columns and lets initGridFst apply the base setup for this
        /// form's Name, the same key SaveGrid and DefaultGridView receive. It then sets titles,
        /// hides ID and send-out columns, and applies the quantity and money rights. Columns are
        /// addressed only through the constants, so titles and hiding follow any renumbering there.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 55;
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

            // IDs stay in hidden columns so saving and lookups can read them while users see codes
            // and names.
            grdMain.Columns[HTagCol].Visible = false;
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
            grdMain.Columns[HUnitIDCol].Visible = false;

            grdMain.Columns[HWHIDCol].Visible = false;
            grdMain.Columns[HSCWHIDCol].Visible = false;
            grdMain.Columns[HSCWHNumberCol].Visible = false;
            grdMain.Columns[HSCWHNameCol].Visible = false;

            // Without the Qty right the quantity column is hidden. Without the Money right both
            // price and money are hidden. Security_Log gets false as its third argument here,
            // where the toolbar actions pass true.
            if (!ClsPub.Security_Log(ModRightNameQty, (short)Pub_Class.ClsPub.Enum_SecurityLog.Execute, false, ClsPub.CurUserName))
            {
                grdMain.Columns[HQtyCol].Visible = false;
            }
            else
            {
                grdMain.Columns[HQtyCol].Visible = true;
            }
            if (!ClsPub.Security_Log(ModRightNameMoney, (short)Pub_Class.ClsPub.Enum_SecurityLog.Execute, false, ClsPub.CurUserName))
            {
                grdMain.Columns[HMoneyCol].Visible = false;
                grdMain.Columns[HPriceCol].Visible = false;
            }
            else
            {
                grdMain.Columns[HMoneyCol].Visible = true;
                grdMain.Columns[HPriceCol].Visible = true;
            }
            // Both lists are comma-joined column indexes. With the constants above, the first is
            // "18,3,7,10,12,15,19,20,22,28,34,36,43" and the second "18,17,20", meaning quantity,
            // expected quantity and money. initGridLast receives them with oSumGrid.
            string sSumColList = HQtyCol + "," + HMaterNumberCol + "," +
                                    HPropertyNumberCol + "," +
                                    HSecUnitNumberCol + "," + HSecUnitRateCol + "," +
                                    HUnitNumberCol + "," + HPriceCol + "," + HMoneyCol + "," +
                                    HWHNumberCol + "," + HSPNumberCol + "," +
                                    HSPGroupNumberCol + "," + HBatchNoCol + "," + HRemarkCol;
            string sSumGridCol = HQtyCol + "," + HQtyMustCol + "," + HMoneyCol;

            Xt_BaseBillFun.initGridLast(sSumColList, sSumGridCol, this.oSumGrid);

            // Red or normal styling follows the button state at the moment of the rebuild, which
            // is why callers set redblue before clearing.
            if (redblue.Checked)
                oSumGrid.SetGridRedMain();
            else
                oSumGrid.SetGridMain();
        }

        //单个单元格积算代码
        private void RowCount(int sRow, int sTag)
        {
            // Only tag 0 does anything: money becomes price times quantity, both read through
            // ClsPub.isDoule and stored as text. Price 2.5 and quantity 4 give "10". Because
            // grdMain_CellEndEdit calls this for every column, finishing an edit in any cell of a
            // row recomputes that row's money.
            if (sTag == 0)
            {
                //金额
                double dAmount = 0;
                dAmount = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = dAmount.ToString();

            }
        }

        /// <summary>
        /// Returns false when the cell is in the material code or unit name column. For any other
        /// column it clears the helper's EditStatus and returns true.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {
            int G_Row = oCell.Row;
            int G_Col = oCell.Col;

            if (G_Col == HMaterNumberCol)
            {
                return false;
            }
            else if (G_Col == HUnitNameCol)
            {
                return false;
            }

            oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            return true;
        }

        /// <summary>
        /// Handles keys typed into the grid's edit box. Outside add and edit modes nothing happens.
        /// Otherwise only F7 does work: it opens the picker for the current column and writes the
        /// ID, code and name columns of the current row.
        /// </summary>
        private void Sub_GridKey(Int32 sKeyCode, Int32 sRow, Int32 sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            ClsGy_Property_View oPro = new ClsGy_Property_View();
            ClsGy_StockPlace_View oSP = new ClsGy_StockPlace_View();
            ClsGy_StockPlaceGroup_View oSPGroup = new ClsGy_StockPlaceGroup_View();

            if (!grdStatus)
                return;																			// 如果不是编辑状态不处理任何操作
            // EditStatus is set before the key is examined, so any key typed in an edit mode marks
            // the helper as editing.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                // F7 opens the picker for the column the cursor is in, and any other key is ignored
                // here.
                case (int)Keys.F7:
                    {
                        switch (sCol)
                        {
                            case HMaterNumberCol:
                                {
                                    // The material picker fills material, unit and extra columns.
                                    // The line warehouse then comes from the header warehouse ID,
                                    // and quantity defaults to 1.
                                    ClsBaseSelect.SetGridByMater(
                                        this.grdMain, sRow, HMaterIDCol, HMaterNumberCol,
                                        HMaterNameCol, HMaterModelCol, HUnitIDCol,
                                        HUnitNumberCol, HUnitNameCol, HSubjoinCol, HColorCol);
                                    ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                                    grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                                    // The edit box gets the picked code because DataGridView
                                    // commits the edit box text when editing ends; otherwise the
                                    // typed text would replace the looked-up value.
                                    oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                                    break;
                                }
                            case HPropertyNumberCol:
                                {
                                    // An empty WherePart lists all properties. A cancelled pick
                                    // sets the property ID to 0 and clears its code and name.
                                    oPro.WherePart = "";
                                    if (oPro.RefreshView())
                                    {
                                        grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oPro.oModel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oPro.oModel.HNumber;
                                        grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oPro.oModel.HName;
                                        EditingControl.Text = oPro.oModel.HNumber;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                                    }

                                    break;
                                }
                            case HSecUnitNumberCol:
                                {
                                    // Secondary and main units each use their own ID, code and
                                    // name column triple with the same picker.
                                    ClsBaseSelect.SetGridByUnit(grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                                    oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                                    break;
                                } 
                            case HUnitNumberCol:
                                {
                                    ClsBaseSelect.SetGridByUnit(grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                                    oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                                    break;
                                }
                            case HWHNumberCol:
                                {
                                    // A warehouse picked on a row replaces the header default that
                                    // the material pick wrote.
                                    ClsBaseSelect.SetGridByWareHouse(grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                                    oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                                    break;
                                }
                            case HSPNumberCol:
                                {
                                    // A location is picked in two steps: RefreshView returns the
                                    // chosen item, then GetInfoByID loads its full record, whose
                                    // HSPGroupID also fills the group columns.
                                    oSP.WherePart = "";
                                    if (oSP.RefreshView())
                                    {
                                        if (oSP.GetInfoByID(oSP.oModel.HItemID))
                                        {
                                            grdMain.Rows[sRow].Cells[HSPIDCol].Value = oSP.omodel.HItemID.ToString();
                                            grdMain.Rows[sRow].Cells[HSPNumberCol].Value = oSP.omodel.HNumber;
                                            grdMain.Rows[sRow].Cells[HSPNameCol].Value = oSP.omodel.HName;
                                            if (oSPGroup.GetInfoByID(oSP.omodel.HSPGroupID))
                                            {
                                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oSPGroup.omodel.HItemID.ToString();
                                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oSPGroup.omodel.HNumber;
                                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oSPGroup.omodel.HName;
                                            }
                                            else
                                            {
                                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = "";
                                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                            }

                                            oEdit.Text = oSP.omodel.HNumber;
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
                                }
                            case HSPGroupNumberCol:
                                {
                                    oSPGroup.WherePart = "";
                                    // The location group can also be picked on its own, without
                                    // choosing a location.
                                    if (oSPGroup.RefreshView())
                                    {
                                        grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oSPGroup.oModel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oSPGroup.oModel.HNumber;
                                        grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oSPGroup.oModel.HName;
                                        EditingControl.Text = oSPGroup.oModel.HNumber;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                    }

                                    break;
                                }
                            default:
                                break;
                        }
                        break;
                    }
                default:
                    break;
            }

        }

        /// <summary>
        /// Emptiness is decided by the shared helper from the material ID column only.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // When AllowEdit returns true for the current mode, summary helper and column, the
            // edit is cancelled.
            int G_Col = grdMain.CurrentCell.ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, G_Col))
                e.Cancel = true;
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // Keeps the summary grid aligned with grdMain after scrolling, then calls
            // DisplayCurRow.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Refreshes totals and recomputes the row's money. The KeyDown handler is detached
            // because DataGridView reuses its text editing control; without this, each edit would
            // add another handler and one F7 press would open the picker several times.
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
            // Ignored outside the edit modes; otherwise refreshes totals when a cell is left.
            if (!grdStatus)
                return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
                return;
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column width changes re-align the summary grid.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Hooks KeyDown on each text edit box as it appears. Other editor types are not
            // hooked, so F7 works only in text cells.
            if (grdMain.CurrentCell != null)
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    //监听其KeyDown事件|||监听编辑框的键盘按下事件
                    EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
                }
            }
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {

            // Forwards the key with the current cell's row and column.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);

        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            // Row header width changes re-align the summary grid too.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            // Asks for a print template for this bill type using ModName and ModCaption; the
            // template is loaded and previewed only when the dialog returns OK.
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {

                Sub_SetReport(frm.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is made for each preview or print and both handlers are attached
            // to it.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Header values are passed by the field names the template must define.
            Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            // The date goes out through DateTime.ToString(), so its format follows the current
            // culture.
            Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;

        }

        private void ReportFetchRecordByDataTable()
        {
            // Detail rows come from grdMain through grdPrint, keyed on the material ID column.
            BLL.Utility.FillRecordToReport((gregn6Lib.IGridppReport)Report, grdMain, grdPrint, HMaterIDCol);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Opens the template dialog; its result is not used here.
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            // Same as the preview action, but prints instead.
            Gy_OpenTmp frm = new Gy_OpenTmp();
            frm.sBillName = ModName;
            frm.sBillModel = ModCaption;
            frm.ShowDialog();
            if (frm.OKTag == ClsPub.Enum_OKTag.OK)
            {

                Sub_SetReport(frm.sOpenTmp);
                Report.Print(true);
            }
        }


        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 填充数据库显示的数据表格
        /// </summary>
        /// <returns></returns>
        /// 
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {

            // Refills the grid from selected source lines. The grid is rebuilt, and each selection
            // whose BillType is "3708" gets a new row filled from h_v_Sc_ICMOSortBillList_Source
            // by its main and sub IDs. Changelock stays true for the whole fill and is released
            // before the totals are refreshed.
            DataSet dsTemp;
            SQLHelper.ClsCN oDBCN = new SQLHelper.ClsCN();
            oSumGrid.Changelock = true;
            this.initGrid();
            // i starts at -1 so the first kept selection writes row 0; selections of other types
            // are skipped without using an index.
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                if (oSelect.BillType == "3708")
                {
                    i = i + 1;
                    this.grdMain.Rows.Add();
                    // DoEvents lets the window repaint between queries.
                    Application.DoEvents();
                    dsTemp = oDBCN.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_Sc_ICMOSortBillList_Source");
                    Sub_WriteInForm(dsTemp.Tables[0], i);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }


        /// <summary>
        /// //向表格中填充数据
        /// </summary>

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Reads only the first row of the result. It also sets the header department on every
            // call, so after several selections the department of the last one remains.
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门名称"].ToString();

            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["产品规格"].ToString();
            grdMain.Rows[i].Cells[HSubjoinCol].Value = oTable.Rows[0]["附加属性"].ToString();
            grdMain.Rows[i].Cells[HColorCol].Value = oTable.Rows[0]["颜色"].ToString();

            grdMain.Rows[i].Cells[HPropertyIDCol].Value = oTable.Rows[0]["HPropertyID"].ToString();
            grdMain.Rows[i].Cells[HPropertyNumberCol].Value = oTable.Rows[0]["辅助属性代码"].ToString();
            grdMain.Rows[i].Cells[HPropertyNameCol].Value = oTable.Rows[0]["辅助属性名称"].ToString();
            grdMain.Rows[i].Cells[HSecUnitIDCol].Value = oTable.Rows[0]["HSecUnitID"].ToString();
            grdMain.Rows[i].Cells[HSecUnitNumberCol].Value = oTable.Rows[0]["辅助计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HSecUnitNameCol].Value = oTable.Rows[0]["辅助计量单位名称"].ToString();
            // Rate, quantities, price and money go in as numbers, while IDs, codes and names go in
            // as strings.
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


        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            // After the header warehouse is picked, the helper is called with the new ID and the
            // grid's material and warehouse columns, without a row index.
            BLL.ClsBaseSelect.SetTextByWarehouse(txtHWHID);
            BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            // Every text change in the warehouse box is passed to Sub_ClearText, as the other
            // picker boxes below do.
            BLL.ClsPub_BLL.Sub_ClearText(txtHWHID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            // Acceptance and keeper both use the employee picker.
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
        /// Runs after the red button has already been flipped. In add or edit mode the user
        /// confirms. Cancel flips the button back and leaves the bill alone. OK refills the source
        /// type list with two entries, selects the first, and starts a new bill so the grid is
        /// rebuilt in the new styling. In read mode nothing further happens, and the state stays
        /// until the next shown or new bill sets it.
        /// </summary>
        private void Sub_ChangeSourceBill()
        {
            if (this.BillStatus == Enum_BillStatus.AddBill || this.BillStatus == Enum_BillStatus.EditBill)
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
                    return;
                }
                else
                {
                    cmbSourceBillType.Items.Clear();
                    if (!redblue.Checked)
                    {
                        cmbSourceBillType.Items.Add("生产任务单");
                        cmbSourceBillType.Items.Add("手工录入");
                        cmbSourceBillType.SelectedIndex = 0;
                    }
                    else if (redblue.Checked)
                    {
                        cmbSourceBillType.Items.Add("生产任务单");
                        cmbSourceBillType.Items.Add("手工录入");
                        cmbSourceBillType.SelectedIndex = 0;
                    }
                    // Sub_AddBill clears the form, so unsaved lines are dropped once the change is
                    // confirmed.
                    Sub_AddBill();
                }

            }
        }

        private void redblue_Click(object sender, EventArgs e)
        {
            // The designer sets no CheckOnClick on this button, so the handler flips Checked
            // itself before asking about the change.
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


    }
}
