/*
 * Shows and edits one stored bill at a time: header fields in gbUp, detail lines in grdMain with
 * column totals in grdSum, and audit names and dates as labels in panel2. BillOld holds the bill
 * on screen and is what navigation, delete and the status actions work on. Each save builds a
 * fresh BillNew from the controls and sends it to AddBill or ModifyBill, while Sub_ShowBill pulls
 * a stored bill back into the controls. BillStatus (browse, new, modify) is shared state that
 * Sub_OperStatus turns into enabled buttons, and grdStatus gates grid edits and F7 lookups. The
 * first load runs from timer1's first tick, and preview and print read the header and grid through
 * report callbacks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace WorkM
{
  public partial class Kf_EntrustProcOutBill : Form
    {
        /// <summary>
        /// Holds timer1, the one component InitializeComponent creates with this container; Dispose
        /// releases it.
        /// </summary>
        private IContainer components = null;

        #region 列头定义
        /// <summary>
        /// Column indices into grdMain.Columns. Sub_ShowBill, Sub_SaveBill, Sub_GridKey and
        /// Sub_WriteInForm all address cells through them, and initGrid sets ColumnCount to 56, one
        /// more than HEntryIDCol, so every value from 0 to 55 is a valid column. Most ID columns
        /// are hidden and carry the keys that get saved, while the code and name columns beside
        /// them are what the user sees.
        /// </summary>
        public const short HTagCol = 0; //选择
        public const short HSnoCol = 1; //序号
        public const short HMaterIDCol = 2; //物料ID
        public const short HMaterNumberCol = 3; //物料代码
        public const short HMaterNameCol = 4;//物料名
        public const short HMaterModelCol = 5; //物料规格
        public const short HBatchNoCol = 6;//批次号
        public const short HPropertyIDCol = 7; //辅助属性ID
        public const short HPropertyNumberCol = 8; //辅助属性代码
        public const short HPropertyNameCol = 9; //辅助属性名称
        public const short HSecUnitIDCol = 10; //辅助计量单位ID
        public const short HSecUnitNumberCol = 11; //辅助计量单位代码
        public const short HSecUnitNameCol = 12; //辅助计量单位名称
        public const short HSecUnitRateCol = 13;//辅助计量单位率
        public const short HUnitIDCol = 14; //计量单位ID
        public const short HUnitNumberCol = 15; //计量单位代码
        public const short HUnitNameCol = 16; //计量单位名称
        public const short HProcIDCol = 17; //工序ID
        public const short HProcNumberCol = 18; //工序代码
        public const short HProcNameCol = 19; //工序名称
        public const short HQtyMustCol = 20; //应发数量
        public const short HQtyCol = 21; //实发数量
        public const short HPriceCol = 22; //单价
        public const short HMoneyCol = 23; //金额
        public const short HWHIDCol = 24; //发料仓库ID
        public const short HWHNumberCol = 25; //发料仓库代码
        public const short HWHNameCol = 26; //发料仓库名称
        /// <summary>
        /// initGrid hides the SC warehouse columns, and Sub_SaveBill stores 0 for HSCWHID on every
        /// line, so none of these three columns reaches the saved bill.
        /// </summary>
        public const short HSCWHIDCol = 27; //调出仓库ID
        public const short HSCWHNumberCol = 28; //调出仓库代码
        public const short HSCWHNameCol = 29; //调出仓库名称
        public const short HSPIDCol = 30; //仓位ID
        public const short HSPNumberCol = 31; //仓位代码
        public const short HSPNameCol = 32; //仓位名称

        /// <summary>
        /// Unlike the SC warehouse, the SC stock place ID is read back by Sub_SaveBill and can be
        /// picked with F7, though initGrid hides these columns as well.
        /// </summary>
        public const short HSCSPIDCol = 33;  //调出仓位ID
        public const short HSCSPNumberCol = 34; //调出仓位代码
        public const short HSCSPNameCol = 35; //调出仓位名称
        public const short HSPGroupIDCol = 36; //仓位组ID
        public const short HSPGroupNumberCol = 37; //仓位组代码
        public const short HSPGroupNameCol = 38; //仓位组名称

        public const short HRemarkCol = 39;//行备注

        public const short HPOOrderInterIDCol = 40; //采购订单主内码
        public const short HPOOrderEntryIDCol = 41; //采购订单子内码
        public const short HPOOrderBillNoCol = 42; //采购订单号
        public const short HSeOrderInterIDCol = 43; //销售订单主内码
        public const short HSeOrderEntryIDCol = 44; //销售订单子内码
        public const short HSeOrderBillNoCol = 45;  //销售订单号
        /// <summary>
        /// Sub_WriteInForm fills the four source columns when lines come from a process report
        /// selection, and Sub_SaveBill stores them unchanged with each line.
        /// </summary>
        public const short HSourceInterIDCol = 46;//源单主内码
        public const short HSourceEntryIDCol = 47; //源单子内码
        public const short HSourceBillNoCol = 48; //源单号
        public const short HSourceBillTypeCol = 49;//源单类型
        /// <summary>
        /// The relation and close values are carried through: Sub_ShowBill writes them in and
        /// Sub_SaveBill reads them back, and no code in this form computes them.
        /// </summary>
        public const short HRelationQtyCol = 50; //关联数量
        public const short HRelationMoneyCol = 51; //关联金额
        public const short HCloseManCol = 52; //关闭人
        public const short HEntryCloseDateCol = 53; //关闭日期
        public const short HCloseTypeCol = 54; //关闭类型
        /// <summary>
        /// Sub_ShowBill writes the stored entry ID here, but Sub_SaveBill numbers entries by grid
        /// position and does not read this column.
        /// </summary>
        public const short HEntryIDCol = 55;//子内码(必须放在最后)
        #endregion
        #region 公共变量定义
        /// <summary>
        /// Set to true after a save, delete, check, uncheck, close, reopen, void or restore.
        /// Nothing in this form sets it back to false.
        /// </summary>
        public bool BillChange = new bool();//单据状态有改变
        /// <summary>
        /// Sub_SaveBill rebuilds it on every save and fills it from the controls. Sub_AddBill also
        /// recreates it, and its BillType is what CreateBillCode uses to produce the next bill
        /// number.
        /// </summary>
        public DAL.ClsKf_EntrustProcOutBill BillNew = new DAL.ClsKf_EntrustProcOutBill();
        /// <summary>
        /// The bill on screen. Navigation loads into it, and the edit, delete and status actions
        /// all work on BillOld.omodel.HInterID. Sub_First, Sub_Last, Sub_AddBill and Sub_DeleteBill
        /// replace it with a new object.
        /// </summary>
        public DAL.ClsKf_EntrustProcOutBill BillOld = new DAL.ClsKf_EntrustProcOutBill();
        /// <summary>
        /// Sub_OperStatus reads it to choose the enabled buttons, Sub_SaveBill to pick AddBill or
        /// ModifyBill, and timer1_Tick to choose between showing BillOld and starting a new bill.
        /// </summary>
        public Pub_Class.ClsPub.Enum_BillStatus BillStatus = new Pub_Class.ClsPub.Enum_BillStatus(); //单据状态
        /// <summary>
        /// Passed with ModCaption as sBillName to the template dialog in yl_Click, dy_Click and
        /// set_Click.
        /// </summary>
        public const string ModName = "1233";
        public const string ModCaption = "委外工序出库单";
        public const string ModRightName = "Kf_EntrustProcOutBill";
        public const string ModRightNameEdit = "Kf_EntrustProcOutBill_Edit";
        /// <summary>
        /// The check, close and delete right names go to Security_Log at the start of the matching
        /// actions. The close right also guards Sub_Cancel, and the delete right guards both void
        /// and restore.
        /// </summary>
        public const string ModRightNameCheck = "Kf_EntrustProcOutBill_Check";
        public const string ModRightNameClose = "Kf_EntrustProcOutBill_Close";
        public const string ModRightNameDelete = "Kf_EntrustProcOutBill_Delete";
        public const string ModRightNameMoney = "Kf_EntrustProcOutBill_Money";
        public const string ModRightNameQty = "Kf_EntrustProcOutBill_Qty";
        public Int64 KeyID = new Int64();//当前单据物理主键ID
        /// <summary>
        /// True only in new and modify mode. It is the test in Sub_GridKey and grdMain_CellLeave,
        /// and it is passed to AllowEdit when a cell starts editing.
        /// </summary>
        public bool grdStatus = false; //表体可编辑状态
        #endregion
        #region 私有变量定义
        /// <summary>
        /// Load links it to grdMain, grdSum and the sequence column. After that, the shared helpers
        /// for totals, row add and delete, and grid setup are all given this one object.
        /// </summary>
        private Pub_Class.ClsGridViewSum oSumGrid = new Pub_Class.ClsGridViewSum();//表体对象类
        /// <summary>
        /// Set when a text editing control is shown and cleared at CellEndEdit, so it is null
        /// between cell edits. The F7 lookups write the chosen code into it.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxEditingControl EditingControl;//编辑列对象
        #endregion
        /// <summary>
        /// Replaced by Sub_SetReport on each preview or print. Its callbacks read the current
        /// header controls and grdMain.
        /// </summary>
        private gregn6Lib.GridppReport Report;

        /// <summary>
        /// Only builds the controls. timer1 is enabled in InitializeComponent, and its first tick
        /// loads a bill or starts a new one, so BillStatus and BillOld set by a caller before that
        /// tick are honoured.
        /// </summary>
        public Kf_EntrustProcOutBill()
        {
            InitializeComponent();
        }

        #region 公用控件使用函数
        /// <summary>
        /// Resets the form to an empty bill. The shared helper clears the header controls in gbUp,
        /// the audit labels are blanked except the maker, which takes the current user, and
        /// initGrid rebuilds grdMain. initGrid reads redblue.Checked, so callers set the red flag
        /// before calling this.
        /// </summary>
        public void Sub_ClearBill()//清空所有表单
        {
            DBUtility.Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
            this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
            this.txtHMakeDate.Text = "";
            this.txtHChecker.Text = "";
            this.txtHCheckDate.Text = "";
            this.txtHCloseMan.Text = "";
            this.txtHCloseDate.Text = "";
            this.txtHDeleteMan.Text = "";
            this.txtHDeleteDate.Text = "";
            this.txtHUpDater.Text = "";
            this.txtHUpDateDate.Text = "";
            this.initGrid();
        }
        //显示单据
        public void Sub_ShowBill()
        {
            //供应商（加工单位）与选择框取自同一视图 h_v_Gy_Supplier
            DAL.ClsGy_Warehouse_View oWh = new DAL.ClsGy_Warehouse_View();
            // One view object per kind of base data is created up front and reused for every
            // lookup below. Each GetInfoByID replaces that view's omodel, so values are copied out
            // right after each call.
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsIF_Department_View oDept = new DAL.ClsIF_Department_View();
            DAL.ClsXt_BaseView<Model.ClsIF_Supplier_Model> oSup = new DAL.ClsXt_BaseView<Model.ClsIF_Supplier_Model>("h_v_Gy_Supplier");
            DAL.ClsIF_Material_View oMater = new DAL.ClsIF_Material_View();
            DAL.ClsGy_Property_View oPro = new DAL.ClsGy_Property_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_Process_View oProc = new DAL.ClsGy_Process_View();
            DAL.ClsGy_StockPlace_View oSP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGroup = new DAL.ClsGy_StockPlaceGroup_View();
            // Reloads BillOld from the store by its own HInterID, so callers set that key or move
            // BillOld with a navigation call first. On failure the message in sExeReturnInfo is
            // shown and the form keeps what it had.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(Pub_Class.ClsPub.sExeReturnInfo, "提示");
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
            // Each header lookup puts the name in Text and the key in Tag. Sub_SaveBill later
            // reads only the Tag. A failed lookup clears only the Text.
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
            // The one employee view serves the manager, second manager and keeper lookups in turn.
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
            // These labels must be filled before Sub_OperStatus runs at the end, because it reads
            // the checker, close and delete text to pick the browse-mode buttons and stamp.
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
            foreach (Model.ClsKf_EntrustProcOutBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // The "*" in the hidden tag column marks a filled row; Sub_WriteInForm writes the
                // same marker for selected lines.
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
                grdMain.Rows[i].Cells[HProcIDCol].Value = oSub.HProcID.ToString();
                if (oProc.GetInfoByID(oSub.HProcID) == true)
                {
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = oProc.omodel.HNumber;
                    grdMain.Rows[i].Cells[HProcNameCol].Value = oProc.omodel.HName;
                }
                else
                {
                    grdMain.Rows[i].Cells[HProcNumberCol].Value = "";
                    grdMain.Rows[i].Cells[HProcNameCol].Value = "";
                }
                grdMain.Rows[i].Cells[HQtyMustCol].Value = oSub.HQtyMust.ToString();
                //红字存盘时数量、金额取了负数，显示时还原
                if (BillOld.omodel.HRedBlueFlag == true)
                {
                    // A red line stored as HQty -6 and HMoney -30 shows here as 6 and 30, and
                    // Sub_SaveBill flips the signs again when it saves.
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                }
                // Price is never negated, so a red line keeps a positive price while its stored
                // money is negative.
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
            // After the grid is filled, the totals are refreshed. Sub_OperStatus then sets the
            // toolbar from BillStatus and the labels just written.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        /// <summary>
        /// Re-reads BillOld from the store before deciding, so the checks use the stored checker
        /// and status, not what the form shows. A non-empty HChecker, an HBillStatus above 1, or a
        /// refusal from Fun_AllowEditBill each stops with a message. Otherwise the form enters
        /// modify mode with the bill number locked and the current user as updater.
        /// </summary>
        private void Sub_EditBill()//编辑单据
        {
            string sStr = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sStr))
                MessageBox.Show("此单据有错误！", "提示");
            else if (BillOld.omodel.HChecker != String.Empty)
                MessageBox.Show("此单据已经被审核，不允许修改", "提示");
            else if (BillOld.omodel.HBillStatus > 1)
                MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
            else if (!DBUtility.Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sStr))
                MessageBox.Show(sStr + "，不允许修改", "提示");
            else
            {
                BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iModi;//修改状态
                this.Sub_OperStatus();
                this.txtHUpDater.Text = Pub_Class.ClsPub.CurUserName;
                this.txtHBillNo.Enabled = false;
            }
        }
        /// <summary>
        /// Uses the same stored-state checks as Sub_EditBill, then asks for confirmation before
        /// DeleteBill. The failure branch shows the store's message and leaves the form on the
        /// deleted bill's data.
        /// </summary>
        private void Sub_DeleteBill()//删除单据
        {
            string sStr = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sStr))
                MessageBox.Show("此单据有错误！", "提示");
            else if (BillOld.omodel.HChecker != String.Empty)
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
            else if (BillOld.omodel.HBillStatus > 1)
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
            else if (!DBUtility.Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sStr))
                MessageBox.Show(sStr + "，不允许删除", "提示");
            else if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                else
                {
                    BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    // After a delete, a new BillOld is created. Sub_Next searches from the number
                    // still shown in txtHBillNo. If the key is still 0, Sub_Prev searches the
                    // other way, and the form is cleared when neither finds a bill.
                    BillOld = new DAL.ClsKf_EntrustProcOutBill();
                    Sub_Next();
                    if (BillOld.omodel.HInterID == 0)
                        Sub_Prev();
                    if (BillOld.omodel.HInterID == 0)
                        this.Sub_ClearBill();
                    BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrowse;
                    Sub_OperStatus();
                }
            }
        }
        /// <summary>
        /// Saves grdMain's column layout under this form's Name. mrlk_Click resets it to the
        /// default, and FormClosing saves it again on every close.
        /// </summary>
        private void bclk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        /// <summary>
        /// Row add and delete go through the shared helper on oSumGrid. Sub_OperStatus enables
        /// these two buttons only in new and modify mode.
        /// </summary>
        private void AddRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.AddRow(this.oSumGrid);
        }
        private void DelRow_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DelRow(this.oSumGrid);
        }
        private void mrlk_Click(object sender, EventArgs e)
        {
            DBUtility.Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
        }
        /// <summary>
        /// Acts only while a bill is being created or modified. After confirmation, Sub_First drops
        /// the unsaved form by loading the first stored bill, or starts another new bill when there
        /// is none.
        /// </summary>
        private void Sub_AbandonBill()//放弃单据
        {
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iNew || BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iModi)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    Sub_First();
            }
        }
        /// <summary>
        /// Draws a one-pixel gray line under each audit label on panel2, from the label's left edge
        /// to its right edge at its bottom. txtHMaker at Left 71, Top 13, Width 98, Height 15 gets
        /// a line from (71,28) to (169,28). The handler hangs on the form's Paint but draws through
        /// a Graphics taken from panel2.
        /// </summary>
        private void Kf_EntrustProcOutBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics oGraphics = this.panel2.CreateGraphics();
            Pen oPen = new Pen(Color.Gray);
            oPen.Width = 1;
            oGraphics.DrawLine(oPen, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            oGraphics.DrawLine(oPen, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            oGraphics.DrawLine(oPen, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            oGraphics.DrawLine(oPen, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            oGraphics.DrawLine(oPen, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            oGraphics.DrawLine(oPen, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            oGraphics.DrawLine(oPen, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            oGraphics.DrawLine(oPen, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            oGraphics.DrawLine(oPen, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            oGraphics.DrawLine(oPen, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }
        /// <summary>
        /// Empty body; timer1_Tick calls it before the first bill is shown.
        /// </summary>
        private void Sub_ControlLocation()
        {

        }
        /// <summary>
        /// Links oSumGrid to grdMain, grdSum and the sequence column before any grid work. The
        /// first initGrid runs later from timer1's tick and hands this object to the shared
        /// helpers. The caption set here replaces the form title given in InitializeComponent.
        /// </summary>
        private void Kf_EntrustProcOutBill_Load(object sender, EventArgs e)//载入窗体
        {
            this.oSumGrid.NoCol = Kf_EntrustProcOutBill.HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }
        /// <summary>
        /// Replaces BillOld and asks for the first stored bill. With no stored bill it falls back
        /// to Sub_AddBill, so this call ends either showing a bill or in new mode.
        /// </summary>
        private void Sub_First()//转到第一张单据
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrowse;
            this.BillOld = new DAL.ClsKf_EntrustProcOutBill();
            if (BillOld.GetFirstBill(ref Pub_Class.ClsPub.sExeReturnInfo))
                this.Sub_ShowBill();
            else
                this.Sub_AddBill();
        }
        /// <summary>
        /// Moves relative to the number in txtHBillNo, not BillOld's key. When there is no earlier
        /// bill nothing is reloaded, but BillStatus is already set to browse.
        /// </summary>
        private void Sub_Prev()//转到上一张单据
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrowse;
            if (BillOld.GetPrevousBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
                this.Sub_ShowBill();
        }
        /// <summary>
        /// Same as Sub_Prev in the other direction; Sub_DeleteBill relies on it to land on a
        /// neighbour of the deleted number.
        /// </summary>
        private void Sub_Next()//转到下一张单据
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrowse;
            if (BillOld.GetNextBill(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
                this.Sub_ShowBill();
        }
        /// <summary>
        /// Replaces BillOld and asks for the last bill. Unlike Sub_First, it has no fallback to a
        /// new bill when none is found.
        /// </summary>
        private void Sub_Last()//转到最后一张单据
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrowse;
            BillOld = new DAL.ClsKf_EntrustProcOutBill();
            if (BillOld.GetLastBill(ref Pub_Class.ClsPub.sExeReturnInfo))
                this.Sub_ShowBill();
        }
        /// <summary>
        /// The pattern shared by the six status actions. Security_Log gets the right name and the
        /// current user, and a false result ends the action with no message from this form. A
        /// Fun_Allow helper supplies the refusal reason. A successful store call sets BillChange
        /// and reloads through Sub_ShowBill, so the labels, buttons and stamp show the new state.
        /// </summary>
        private void Sub_CheckBill()//审核单据
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, (int)Pub_Class.ClsPub.Enum_FunPara.FunRight, true, Pub_Class.ClsPub.CurUserName))
                return;
            string sStr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sStr))
                MessageBox.Show(sStr + "，不允许审核", "提示");
            else if (BillOld.CheckBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
                MessageBox.Show("审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Same flow as Sub_CheckBill, undoing a check. It passes the check right name, so it is
        /// guarded by the same right as checking.
        /// </summary>
        private void Sub_AbandonCheck()//反审核单据
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameCheck, (int)Pub_Class.ClsPub.Enum_FunPara.FunRight, true, Pub_Class.ClsPub.CurUserName))
                return;
            string sStr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sStr))
                MessageBox.Show(sStr + "，不允许反审核", "提示");
            else if (BillOld.AbandonCheck(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
                MessageBox.Show("反审核失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Closes a checked bill under the close right. After the reload, the close-man label moves
        /// the browse buttons to the closed state.
        /// </summary>
        private void Sub_CloseBill()//关闭单据
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, (int)Pub_Class.ClsPub.Enum_FunPara.FunRight, true, Pub_Class.ClsPub.CurUserName))
                return;
            string sStr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sStr))
                MessageBox.Show(sStr + "，不允许关闭", "提示");
            else if (BillOld.CloseBill(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
                MessageBox.Show("关闭失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Reopens a closed bill through CancelClose, under the same close right as closing.
        /// </summary>
        private void Sub_Cancel()//恢复单据
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameClose, (int)Pub_Class.ClsPub.Enum_FunPara.FunRight, true, Pub_Class.ClsPub.CurUserName))
                return;
            string sStr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sStr))
                MessageBox.Show(sStr + "，不允许恢复", "提示");
            else if (BillOld.CancelClose(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
                MessageBox.Show("恢复失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Voids the bill under the delete right. After the reload, the delete-man label switches
        /// Sub_OperStatus to the voided layout.
        /// </summary>
        private void Sub_Cancelltion()//作废单据
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, (int)Pub_Class.ClsPub.Enum_FunPara.FunRight, true, Pub_Class.ClsPub.CurUserName))
                return;
            string sStr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sStr))
                MessageBox.Show(sStr + "，不允许作废", "提示");
            else if (BillOld.Cancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }
            else
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        /// <summary>
        /// Restores a voided bill through AbandonCancelltion, guarded by the delete right like
        /// voiding.
        /// </summary>
        private void Sub_AbandonCancelltion()//恢复正常
        {
            if (!Pub_Class.ClsPub.Security_Log(ModRightNameDelete, (int)Pub_Class.ClsPub.Enum_FunPara.FunRight, true, Pub_Class.ClsPub.CurUserName))
                return;
            string sStr = "";
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sStr))
                MessageBox.Show(sStr + "，不允许恢复正常", "提示");                    
            else if (BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo))
            {
                this.BillChange = true;
                Sub_ShowBill();
            }

            else
                MessageBox.Show("作废失败!原因:" + Pub_Class.ClsPub.sExeReturnInfo, "提示");
        }
        #endregion

        #region 按钮菜单事件
        /// <summary>
        /// Clears the red flag before Sub_AddBill, because Sub_ClearBill rebuilds the grid in the
        /// red or normal setup that redblue.Checked selects; a bill started here therefore begins
        /// as blue.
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
        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }
#endregion
        #region 单据操作
	    /// <summary>
	    /// Turns the whole header group box on or off in one step and swaps grdMain's background
	    /// between the shared edit and view colours. Cell editing itself is gated separately by
	    /// grdStatus.
	    /// </summary>
	    private void Sub_LrtextStatus(bool TextEnabled) //设置状态栏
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
	    /// Keeps the header and grid of the bill on screen and switches to new mode. Saving then
	    /// sends them to AddBill as a new bill under a freshly generated number, and BillOld is
	    /// left as it was. The maker becomes the current user.
	    /// </summary>
	    private void Sub_CopyBill() //复制单据
	    {
	        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iNew;
	        Sub_OperStatus();
		    this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
		    this.txtHBillNo.Enabled = true;
		    this.txtHBillNo.Focus();
	        this.txtHMaker.Text = Pub_Class.ClsPub.CurUserName;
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
	    private void fz_Click(object sender, System.EventArgs e) //复制单据
	    {
		    Sub_CopyBill();
	    } 
        #endregion
        /// <summary>
        /// Runs only once: the first tick turns the timer off, so the load below does not repeat at
        /// the timer interval. Browse status shows the bill that BillOld points at. Any other
        /// status starts a new bill and refreshes the totals.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            Sub_ControlLocation();
            if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iBrowse)
                this.Sub_ShowBill();
            else
            {
                this.Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            }            
        }
        /// <summary>
        /// Runs on every close, tc_Click included, so column widths the user changed are kept even
        /// without pressing the save-width button.
        /// </summary>
        private void Kf_EntrustProcOutBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iNew;
            DBUtility.Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }
        /// <summary>
        /// Both bill objects are replaced, so a later save goes to AddBill with no key left from an
        /// earlier bill. The buttons switch to new mode before the form is cleared. The number
        /// comes from CreateBillCode for BillNew's type, and the box stays editable and focused so
        /// it can be changed.
        /// </summary>
        private void Sub_AddBill() //增加单据
        {
	        BillNew = new DAL.ClsKf_EntrustProcOutBill();
            BillOld = new DAL.ClsKf_EntrustProcOutBill(); 
	        BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iNew;
	        this.Sub_OperStatus();
		    Sub_ClearBill();
		    this.txtHBillNo.Text = Pub_Class.ClsPub.CreateBillCode(BillNew.BillType, ref Pub_Class.ClsPub.sExeReturnInfo, true);
		    this.txtHBillNo.Enabled = true;

		    this.txtHBillNo.Focus();
	    }       
	    /// <summary>
	    /// Maps BillStatus to the toolbar. In browse mode the checker and close-man labels choose
	    /// one of three states: unchecked (check, modify, delete), checked and open (uncheck,
	    /// close, Checked stamp), or closed (reopen, Closed stamp). A non-empty delete-man label
	    /// then overrides these: restore-normal is the only status action, new, preview and
	    /// navigation stay on, and the Deleted stamp shows. New and modify share one setup with
	    /// editing on and navigation and status actions off.
	    /// </summary>
	    public void Sub_OperStatus()    //设置工具条状态
	    {
		    switch (this.BillStatus)
		    {
                case Pub_Class.ClsPub.Enum_BillStatus.iBrowse:
				    yl.Enabled = true;
				    xz.Enabled = true;
				    xg.Enabled = true;
				    sc.Enabled = true;
				    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
				    bc.Enabled = false;
				    fq.Enabled = false;
				    sz.Enabled = true;
				    syz.Enabled = true;
				    xyz.Enabled = true;
				    mz.Enabled = true;
				    tc.Enabled = true;
                    redblue.Enabled = false;
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if (this.txtHCloseMan.Text.Trim() == "" && this.txtHChecker.Text.Trim() != "")
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        this.pic1.Visible = true;
                        // The stamp image is loaded from the Pic folder under AppPath each time
                        // this runs; Image.FromFile throws if the file cannot be read.
                        this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    if (this.txtHDeleteMan.Text.Trim() == "")
                    {
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {
                        zf.Enabled = false;
                        zc.Enabled = true;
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
                        this.pic1.Image = Image.FromFile(Pub_Class.ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
				    // Whatever the audit state, browse mode ends with the header disabled and grid
				    // edits blocked.
				    Sub_LrtextStatus(false);
                    grdStatus = false;
				    break;
		        case Pub_Class.ClsPub.Enum_BillStatus.iNew:
				    yl.Enabled = false;
                    xz.Enabled = false;
				    xg.Enabled = false;
				    sc.Enabled = false;
				    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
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
                    grdStatus = true;
                    redblue.Enabled = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
				    break;
			    case Pub_Class.ClsPub.Enum_BillStatus.iModi:
                    yl.Enabled = false;
				    xz.Enabled = false;
				    xg.Enabled = false;
				    sc.Enabled = false;
				    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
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
                    grdStatus = true;
                    redblue.Enabled = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
				    break;
		    }  
        }
        /// <summary>
        /// Three checks in order. A supplier key must be present in txtHSupID.Tag. The bill number
        /// must not be taken, as judged by IsExistBillNo for the current status and key. At least
        /// one grid row must not count as empty to IsNullRow. The first failure shows its message
        /// and returns false.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (Pub_Class.ClsPub.isLong(this.txtHSupID.Tag)==0 )
            {
                MessageBox.Show("加工单位没有选择！", "提示");
                return false;
            }
            if (BillNew.IsExistBillNo(ref Pub_Class.ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool bValue=false;
            for (int m=0;m<this.grdMain.RowCount;m++)
            {
                if (!IsNullRow(m))
                {
                    bValue = true;
                    break;
                }
            }
            if (bValue == false)
            {
                MessageBox.Show("表体明细行不存在！请录入！", "提示");
                return false;
            }
            return true;
        }
        /// <summary>
        /// Validates, copies the header and every non-empty row into a fresh BillNew, and sends it
        /// to AddBill in new mode or to ModifyBill otherwise. A failed check or a refused row
        /// returns false before anything is written. On success, a new bill is reloaded from the
        /// store, and the form goes back to browse mode.
        /// </summary>
        private bool Sub_SaveBill()//单据保存
        {        
            Model.ClsKf_EntrustProcOutBillSub sModel = new Model.ClsKf_EntrustProcOutBillSub(); //明细表模型
            BillNew = new DAL.ClsKf_EntrustProcOutBill();//每次点击保存请对bilnew初始化
            // Focus moves off the grid so that a cell still being edited is committed before its
            // value is read below.
            this.lblCaption.Focus();
            if (!Sub_AllowSave())
                return false;
		    // Only modify mode (and iSelEdit) carries the old key over. In new mode the key stays
		    // as the fresh BillNew has it, and that is what AddBill receives.
		    if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iModi)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            else if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iSelEdit)
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            string sStr = "";
            int iYear = 0;
            int iPeriod = 0;
            // The helper must accept the bill date. It returns the year and period stored with the
            // header, or a message that ends the save.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref iYear, ref iPeriod, ref sStr))
            {
                MessageBox.Show(sStr, "提示");
                return false;
            }
            BillNew.omodel.HYear = iYear;
		    BillNew.omodel.HPeriod = iPeriod;

            BillNew.omodel.HBillNo=this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate=this.dtpHDate.Value;
            BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            // Header keys come from each box's Tag, which the pickers and Sub_ShowBill set. The
            // visible text is not read.
            BillNew.omodel.HSupID = Pub_Class.ClsPub.isLong(this.txtHSupID.Tag);
            BillNew.omodel.HWHID = Pub_Class.ClsPub.isLong(this.txtHWHID.Tag);
            BillNew.omodel.HSCWHID = 0;
            BillNew.omodel.HEmpID = 0;
            BillNew.omodel.HMangerID = Pub_Class.ClsPub.isLong(this.txtHManagerID.Tag);
            BillNew.omodel.HSecManagerID = Pub_Class.ClsPub.isLong(this.txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = Pub_Class.ClsPub.isLong(this.txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = Pub_Class.ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.HExplanation = Pub_Class.ClsPub.isStrNull(this.txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = Pub_Class.ClsPub.isStrNull(this.txtHInnerBillNo.Text);
            BillNew.omodel.HRedBlueFlag = this.redblue.Checked;

		    BillNew.DetailColl = new List<Model.ClsKf_EntrustProcOutBillSub>();
		    int Row;
            // Rows whose material ID reads as 0 are skipped, so blank rows between lines are
            // dropped. HEntryID is the grid position plus one, so lines in rows 0 and 2 are saved
            // as entries 1 and 3.
            for (Row = 0; Row <= (this.grdMain.RowCount - 1); Row++)//判断为空不保存
		    {
                if (Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HMaterIDCol].Value) != 0)
                {
			        sModel = new Model.ClsKf_EntrustProcOutBillSub();
                    sModel.HEntryID = Row + 1;
                    sModel.HRemark = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HRemarkCol].Value);
                    sModel.HSourceInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSourceInterIDCol].Value);
                    sModel.HSourceEntryID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSourceEntryIDCol].Value);
                    sModel.HSourceBillType = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSourceBillTypeCol].Value);
                    sModel.HSourceBillNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSourceBillNoCol].Value); 
                    sModel.HRelationQty = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HRelationQtyCol].Value);
                    sModel.HRelationMoney = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HRelationMoneyCol].Value);
                    sModel.HCloseMan = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HCloseManCol].Value);
                    sModel.HEntryCloseDate = Pub_Class.ClsPub.isDate(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HEntryCloseDateCol].Value);
                    sModel.HCloseType = Pub_Class.ClsPub.isBool(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HCloseTypeCol].Value);

			        sModel.HMaterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HMaterIDCol].Value);
                    sModel.HPropertyID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HPropertyIDCol].Value);
                    sModel.HSecUnitID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSecUnitIDCol].Value);
                    sModel.HSecUnitRate = Pub_Class.ClsPub.isSingle(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSecUnitRateCol].Value);
			        sModel.HProcID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HProcIDCol].Value);
                    sModel.HUnitID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HUnitIDCol].Value);
                    sModel.HQtyMust = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HQtyMustCol].Value);
                    sModel.HQty = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HQtyCol].Value);
                    // A non-positive quantity stops the whole save and reports the 1-based row
                    // number before any store call. On red bills users enter positive numbers, and
                    // the sign is flipped below.
                    if (sModel.HQty <= 0)
                    {
                        MessageBox.Show("第" + Pub_Class.ClsPub.isStrNull(Row + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    // Red bills store quantity and money negated. A row of 5 at price 8 with money
                    // 40 is saved as HQty -5, HMoney -40 and HPrice 8.
                    if(redblue.Checked==true)
                    {
                        sModel.HQty=-sModel.HQty;
                        sModel.HMoney = -Pub_Class.ClsPub.isDoule(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HMoneyCol].Value);
                    }
                    else
                    {
                        sModel.HMoney = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HMoneyCol].Value);
                    }
                    sModel.HPrice = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HPriceCol].Value);
                    sModel.HWHID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HWHIDCol].Value);
			        sModel.HSCWHID = 0;
                    sModel.HSPID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSPIDCol].Value);
                    sModel.HSCSPID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSCSPIDCol].Value);
                    sModel.HSPGroupID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSPGroupIDCol].Value);
                    sModel.HBatchNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HBatchNoCol].Value);
                    sModel.HPOOrderInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HPOOrderInterIDCol].Value); 
                    sModel.HPOOrderEntryID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HPOOrderEntryIDCol].Value); 
                    sModel.HPOOrderBillNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HPOOrderBillNoCol].Value); 
                    sModel.HSeOrderInterID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSeOrderInterIDCol].Value); 
                    sModel.HSeOrderEntryID = Pub_Class.ClsPub.isLong(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSeOrderEntryIDCol].Value); 
                    sModel.HSeOrderBillNo = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[Row].Cells[Kf_EntrustProcOutBill.HSeOrderBillNoCol].Value); 
                    BillNew.DetailColl.Add(sModel);
                }
		    }
            bool blReturn;
		    // iNew goes to AddBill. Every other status goes to ModifyBill with the key copied
		    // above.
		    if (BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iNew)
                blReturn = BillNew.AddBill(ref Pub_Class.ClsPub.sExeReturnInfo);
			else
                blReturn = BillNew.ModifyBill(BillNew.omodel.HInterID, ref Pub_Class.ClsPub.sExeReturnInfo);

            if (blReturn)
            {
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                // A new bill is reloaded through Sub_ShowBill using the key BillNew holds after
                // AddBill. A modified bill only returns to browse mode, so the grid keeps what was
                // typed rather than a fresh load.
                if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iNew)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrowse;
                    this.BillOld.omodel.HInterID = this.BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.iModi)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.iBrowse;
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
        #region 网格函数
        #region 初始化网格
        /// <summary>
        /// Rebuilds grdMain around the shared first and last setup steps. Between them it sets
        /// header texts and hides key and unused columns. The last step gets the edit and sum
        /// column lists and oSumGrid, and the red or normal setup is applied from redblue.Checked.
        /// </summary>
        private void initGrid()
        {
            // 56 is HEntryIDCol + 1. Adding a column means raising this count, or the Columns[...]
            // lines below throw for the missing index.
            this.grdMain.ColumnCount = 56;
            DBUtility.Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            this.grdMain.Columns[Kf_EntrustProcOutBill.HMaterIDCol].HeaderText = "物料ID";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HMaterNumberCol].HeaderText = "物料代码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HMaterNameCol].HeaderText = "物料名称";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HMaterModelCol].HeaderText = "规格型号";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HPropertyNumberCol].HeaderText = "辅助属性代码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HPropertyNameCol].HeaderText = "辅助属性名称";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSecUnitNumberCol].HeaderText = "辅助计量单位代码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSecUnitNameCol].HeaderText = "辅助计量单位名称";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSecUnitRateCol].HeaderText = "换算率";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HProcIDCol].HeaderText = "工序ID";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HProcNumberCol].HeaderText = "工序代码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HProcNameCol].HeaderText = "工序名称";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HUnitIDCol].HeaderText = "计量单位ID";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HUnitNumberCol].HeaderText = "计量单位代码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HUnitNameCol].HeaderText = "计量单位名称";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HQtyMustCol].HeaderText = "应发数量";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HQtyCol].HeaderText = "实发数量";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HPriceCol].HeaderText = "单价";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HMoneyCol].HeaderText = "金额";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HWHNumberCol].HeaderText = "发料仓库代码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HWHNameCol].HeaderText = "发料仓库名称";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSPNumberCol].HeaderText = "仓位代码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSPNameCol].HeaderText = "仓位名称";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSCSPNumberCol].HeaderText = "调出仓位代码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSCSPNameCol].HeaderText = "调出仓位名称";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSPGroupNumberCol].HeaderText = "仓位组代码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSPGroupNameCol].HeaderText = "仓位组名称";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HBatchNoCol].HeaderText = "批次";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HPOOrderInterIDCol].HeaderText = "采购订单主内码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HPOOrderEntryIDCol].HeaderText = "采购订单子内码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HPOOrderBillNoCol].HeaderText = "采购订单号";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSeOrderInterIDCol].HeaderText = "销售订单主内码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSeOrderEntryIDCol].HeaderText = "销售订单子内码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSeOrderBillNoCol].HeaderText = "销售订单号";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSourceInterIDCol].HeaderText = "源单主内码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HRelationMoneyCol].HeaderText = "关联金额";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HCloseManCol].HeaderText = "行关闭人";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HEntryCloseDateCol].HeaderText = "关闭时间";
            this.grdMain.Columns[Kf_EntrustProcOutBill.HCloseTypeCol].HeaderText = "手工关闭";

            // Hidden columns still hold data: Sub_SaveBill reads the material, unit, stock place
            // and other keys from them.
            this.grdMain.Columns[Kf_EntrustProcOutBill.HTagCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HEntryIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HMaterIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HProcIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HUnitIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HWHIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSPIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSCSPIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSPGroupIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSPNumberCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSPNameCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSCSPNumberCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSCSPNameCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSPGroupNumberCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSPGroupNameCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HBatchNoCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HPropertyIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HPropertyNumberCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HPropertyNameCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSecUnitIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSecUnitNumberCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSecUnitNameCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSecUnitRateCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSCWHIDCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSCWHNumberCol].Visible = false;
            this.grdMain.Columns[Kf_EntrustProcOutBill.HSCWHNameCol].Visible = false;
            string sGridFieldList, sSumGridFieldList;
            // Column indices joined into text, since a short plus "," concatenates. The list
            // starts "3,8,11,13,18,15,21,22,23,25" and ends with the order columns and remark as
            // "...,42,43,44,45,39".
            sGridFieldList = Kf_EntrustProcOutBill.HMaterNumberCol + "," + Kf_EntrustProcOutBill.HPropertyNumberCol + "," +
                Kf_EntrustProcOutBill.HSecUnitNumberCol + "," + Kf_EntrustProcOutBill.HSecUnitRateCol + "," +
                Kf_EntrustProcOutBill.HProcNumberCol + "," + Kf_EntrustProcOutBill.HUnitNumberCol + "," +
                Kf_EntrustProcOutBill.HQtyCol + "," + Kf_EntrustProcOutBill.HPriceCol + "," +
                Kf_EntrustProcOutBill.HMoneyCol + "," + Kf_EntrustProcOutBill.HWHNumberCol + "," +
                Kf_EntrustProcOutBill.HSPNumberCol + "," + Kf_EntrustProcOutBill.HSCSPNumberCol + "," +
                Kf_EntrustProcOutBill.HSPGroupNumberCol + "," +
                Kf_EntrustProcOutBill.HBatchNoCol + "," + Kf_EntrustProcOutBill.HPOOrderInterIDCol + "," + Kf_EntrustProcOutBill.HPOOrderEntryIDCol + "," +
                Kf_EntrustProcOutBill.HPOOrderBillNoCol + "," + Kf_EntrustProcOutBill.HSeOrderInterIDCol + "," + Kf_EntrustProcOutBill.HSeOrderEntryIDCol + "," +
                Kf_EntrustProcOutBill.HSeOrderBillNoCol + "," + Kf_EntrustProcOutBill.HRemarkCol;

            // The sum list works out to "21,20,23": actual quantity, must quantity and money.
            sSumGridFieldList = Kf_EntrustProcOutBill.HQtyCol + "," + Kf_EntrustProcOutBill.HQtyMustCol + "," + Kf_EntrustProcOutBill.HMoneyCol;
            //加载表格

            DBUtility.Xt_BaseBillFun.initGridLast(sGridFieldList, sSumGridFieldList, this.oSumGrid);
            // The red or normal setup is chosen when the grid is rebuilt, which is why callers set
            // redblue before Sub_ClearBill.
            if (redblue.Checked == true)
                this.oSumGrid.SetGridRedMain();
            else
                this.oSumGrid.SetGridMain();
        }
        #endregion
        #region 行寄算        
        /// <summary>
        /// With sTag 0, money becomes price times actual quantity, written back as text: price 2.5
        /// and quantity 4 give "10". Any other sTag changes nothing. CellEndEdit calls this with 0
        /// after every cell edit, so the money cell always follows price and quantity.
        /// </summary>
        private void RowCount(int sRow, int sTag)
        {
            if (sTag == 0)
            {
                double dblTep = 0;
                dblTep = Pub_Class.ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[Kf_EntrustProcOutBill.HPriceCol].Value) * Pub_Class.ClsPub.isDoule(this.grdMain.Rows[sRow].Cells[Kf_EntrustProcOutBill.HQtyCol].Value);
                this.grdMain.Rows[sRow].Cells[Kf_EntrustProcOutBill.HMoneyCol].Value = dblTep.ToString();
            }

        }
	    #endregion
       

        #region 单元格事件
        /// <summary>
        /// The material code and unit name columns return false and leave EditStatus as it is.
        /// Every other column is accepted and ends edit mode.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)   //单元格合法性确认
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            if (iCol == HMaterNumberCol)
            {
                return false;
            }
            if (iCol == HUnitNameCol)
            {
                return false;
            }

            this.oSumGrid.EditStatus = false;//离开编辑状态
            return true;
        }
        /// <summary>
        /// Accepts every row, so the row check in grdMain_CellLeave never returns early.
        /// </summary>
        private bool CheckGridRow(int Row)    //行合法性确认
        {
            return true;         
        }
        
        /// <summary>
        /// Handles keys typed in a grid cell. Nothing happens while grdStatus is false. Otherwise
        /// oSumGrid is marked as editing, and only F7 opens a picker for the current column,
        /// writing the chosen item's ID, code and name into the row. oEdit is the same control as
        /// this.EditingControl, because EditingControl_KeyDown passes that field in.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, System.Windows.Forms.DataGridViewTextBoxEditingControl oEdit)
        {
            // The views are created on each key press. The grdStatus test below returns before any
            // of them is used when the grid is read-only.
            DAL.ClsGy_Property_View ogy_Property_View=new DAL.ClsGy_Property_View();
            DAL.ClsGy_StockPlace_View ogy_StockPlace_View = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View ogy_StockPlaceGroup_View = new DAL.ClsGy_StockPlaceGroup_View();
            DAL.ClsIF_Material_View oIF_Material_View=new DAL.ClsIF_Material_View();

            if (this.grdStatus == false)
                return;
            // Any key while editing marks oSumGrid as editing. In this form only CheckGridCell
            // sets it back to false.
            this.oSumGrid.EditStatus = true;//编辑状态
            switch (sKeyCode)
            {
                // Keys other than F7 only set EditStatus.
                case (int)Keys.F7: //F7
                    switch (sCol)
                    {
                        // A picked material also copies its base unit into the unit columns,
                        // replacing any unit chosen earlier on that row.
                        case HMaterNumberCol:
                            oIF_Material_View.WherePart = "";
                            if (oIF_Material_View.RefreshView())
                            {
                                this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value = oIF_Material_View.omodel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = oIF_Material_View.omodel.HNumber;
                                this.grdMain.Rows[sRow].Cells[HMaterNameCol].Value = oIF_Material_View.omodel.HName;
                                this.grdMain.Rows[sRow].Cells[HMaterModelCol].Value = oIF_Material_View.omodel.HModel;
                                this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = oIF_Material_View.omodel.HUnitID;
                                this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = oIF_Material_View.omodel.HUnitNumber;
                                this.grdMain.Rows[sRow].Cells[HUnitNameCol].Value = oIF_Material_View.omodel.HUnitName;
                                // The editing box gets the code because the grid commits the box's
                                // text to the current cell when editing ends, which would
                                // otherwise overwrite the code just written.
                                this.EditingControl.Text = oIF_Material_View.omodel.HNumber;
                            }
                            else
                            {
                                // A cancelled pick leaves material ID 0, so Sub_SaveBill skips the
                                // row.
                                this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HMaterNameCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HMaterModelCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HUnitIDCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HUnitNameCol].Value = "";
                            }
                            break;
                        case HPropertyNumberCol:
                            ogy_Property_View.WherePart = "";
                            if (ogy_Property_View.RefreshView())
                            {
                                this.grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = ogy_Property_View.oModel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = ogy_Property_View.oModel.HNumber;
                                this.grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = ogy_Property_View.oModel.HName;
                                this.EditingControl.Text = ogy_Property_View.oModel.HNumber;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                            }
                            break;
                        // The unit, process and warehouse pickers write through BLL helpers that
                        // are given the row and the ID, code and name columns. The editing box
                        // then takes the code back from the cell.
                        case HSecUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(this.grdMain, sRow, HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HProcNumberCol:
                            BLL.ClsBaseSelect.SetGridByProc(this.grdMain, sRow, HProcIDCol, HProcNumberCol, HProcNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HProcNumberCol].Value);
                            break;
                        case HUnitNumberCol:
                            BLL.ClsBaseSelect.SetGridByUnit(this.grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol:
                            BLL.ClsBaseSelect.SetGridByWareHouse(this.grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = Pub_Class.ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        // After a pick, GetInfoByID reloads the chosen stock place so that its
                        // group key is known. The group ID, code and name are then filled from
                        // that group, or set to empty text when the group is not found.
                        case HSPNumberCol:
                            ogy_StockPlace_View.WherePart = "";
                            if (ogy_StockPlace_View.RefreshView())
                            {
                                if (ogy_StockPlace_View.GetInfoByID(ogy_StockPlace_View.oModel.HItemID))
                                {
                                    this.grdMain.Rows[sRow].Cells[HSPIDCol].Value = ogy_StockPlace_View.omodel.HItemID.ToString();
                                    this.grdMain.Rows[sRow].Cells[HSPNumberCol].Value = ogy_StockPlace_View.omodel.HNumber;
                                    this.grdMain.Rows[sRow].Cells[HSPNameCol].Value = ogy_StockPlace_View.omodel.HName;
                                    if (ogy_StockPlaceGroup_View.GetInfoByID(ogy_StockPlace_View.omodel.HSPGroupID))
                                    {
                                        this.grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = ogy_StockPlaceGroup_View.omodel.HItemID.ToString();
                                        this.grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = ogy_StockPlaceGroup_View.omodel.HNumber;
                                        this.grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = ogy_StockPlaceGroup_View.omodel.HName;
                                    }
                                    else
                                    {
                                        this.grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = "";
                                        this.grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                        this.grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                    }
                                    oEdit.Text = ogy_StockPlace_View.omodel.HNumber;
                                }
                                else
                                {
                                    this.grdMain.Rows[sRow].Cells[HSPIDCol].Value = 0;
                                    this.grdMain.Rows[sRow].Cells[HSPNumberCol].Value = "";
                                    this.grdMain.Rows[sRow].Cells[HSPNameCol].Value = "";
                                    this.grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                                    this.grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                    this.grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                }
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[HSPIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HSPNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HSPNameCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                            }
                            
                            break;
                        // The SC stock place is taken straight from the picker's model, without a
                        // reload and without touching the group columns.
                        case HSCSPNumberCol:
                            ogy_StockPlace_View.WherePart = "";
                            if (ogy_StockPlace_View.RefreshView())
                            {
                                    this.grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = ogy_StockPlace_View.oModel.HItemID.ToString();
                                    this.grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = ogy_StockPlace_View.oModel.HNumber;
                                    this.grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = ogy_StockPlace_View.oModel.HName;
                                    this.EditingControl.Text = ogy_StockPlace_View.oModel.HNumber;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[HSCSPIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HSCSPNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HSCSPNameCol].Value = "";
                            }

                            break;
                        // Picking a group directly fills only the group columns and leaves the
                        // stock place cells alone.
                        case HSPGroupNumberCol:
                            ogy_StockPlaceGroup_View.WherePart = "";
                            if (ogy_StockPlaceGroup_View.RefreshView())
                            {
                                this.grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = ogy_StockPlaceGroup_View.oModel.HItemID.ToString();
                                this.grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = ogy_StockPlaceGroup_View.oModel.HNumber;
                                this.grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = ogy_StockPlaceGroup_View.oModel.HName;
                                this.EditingControl.Text = ogy_StockPlaceGroup_View.oModel.HNumber;
                            }
                            else
                            {
                                this.grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                                this.grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                this.grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                            }
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// The shared helper judges a row empty by the material ID column alone, the same column
        /// Sub_SaveBill uses to skip rows.
        /// </summary>
        private bool IsNullRow(int Row)
        {
            return (DBUtility.Xt_BaseBillFun.IsNullRow(Row, Kf_EntrustProcOutBill.HMaterIDCol, this.grdMain));
        }
        #endregion
        #region 网格事件
        /// <summary>
        /// The column comes from CurrentCell. A true result from AllowEdit, given grdStatus,
        /// oSumGrid and that column, cancels the edit.
        /// </summary>
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int col = (this.grdMain.CurrentCell).ColumnIndex;
            if (DBUtility.Xt_BaseBillFun.AllowEdit(grdStatus, this.oSumGrid, col))
                e.Cancel = true;
        }
        
        /// <summary>
        /// Scrolling refreshes the totals row and the current-row display so grdSum follows
        /// grdMain.
        /// </summary>
        private void grdMain_Scroll(object sender, ScrollEventArgs e)//移动滚动条事件
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.oSumGrid.DisplayCurRow();
        }
        /// <summary>
        /// Totals and row money are recomputed after each edit. The KeyDown handler is removed
        /// because the grid can reuse the same editing control next time; without the removal, each
        /// F7 would run Sub_GridKey once per earlier edit.
        /// </summary>
        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            RowCount(e.RowIndex, 0);
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }
        /// <summary>
        /// Does nothing while the grid is read-only. In edit mode it refreshes the totals, and the
        /// row check on oSumGrid.OldCell always passes.
        /// </summary>
        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)//当前单元格失去焦点
        {
            if (this.grdStatus == false)
                return;
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            if (!this.CheckGridRow(this.oSumGrid.OldCell.Row))
                return;
        }

        /// <summary>
        /// Column width and row header width changes both call SetSumGrid again so the totals grid
        /// matches the new layout.
        /// </summary>
        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)//列宽度变化
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }
        /// <summary>
        /// Only text box editors are hooked. The handler added here is removed again in
        /// grdMain_CellEndEdit.
        /// </summary>
        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)//向单元格载入文本框
        {
            if (this.grdMain.CurrentCell != null)
            {
                if (e.Control is System.Windows.Forms.DataGridViewTextBoxEditingControl)
                {
                    this.EditingControl = ((System.Windows.Forms.DataGridViewTextBoxEditingControl)(e.Control));
                    this.EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }

            }
        }
        /// <summary>
        /// Forwards every key, with the current row and column, to Sub_GridKey, where only F7
        /// starts a lookup.
        /// </summary>
        private void EditingControl_KeyDown(Object sender, KeyEventArgs e)//编辑框回调事件
        {
            this.Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)//行头宽变化
        {
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        #endregion
        #endregion
        /// <summary>
        /// The user picks a template in the dialog. Only a yes result loads it and opens a preview
        /// of the current form.
        /// </summary>
        private void yl_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp ofrm = new BLL.Gy_OpenTmp();
            ofrm.sBillName = ModName;
            ofrm.sBillModel = ModCaption;
            ofrm.ShowDialog();
            if (ofrm.OKTag == Pub_Class.ClsPub.Enum_OKTag.iYes)
            {
                Sub_SetReport(ofrm.sOpenTmp);
                this.Report.PrintPreview(true);

            }
        }
        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is built for each preview or print, so the two handlers are
            // attached once to this object and never stack on an old one.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            // Fields are looked up by these exact names in the loaded template and filled from the
            // header controls as they stand.
            this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            this.Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            this.Report.FieldByName("业务员").AsString = this.txtHSupID.Text;
            this.Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
        }
        private void ReportFetchRecordByDataTable()
        {
            // Copies grdMain's lines into the report through the hidden grdPrint, passing
            // HMaterIDCol, the column IsNullRow also uses to tell empty rows.
            BLL.Utility.FillRecordToReport(this.Report, this.grdMain, this.grdPrint, Kf_EntrustProcOutBill.HMaterIDCol);
        }

        /// <summary>
        /// Opens the same template dialog as preview and print but does nothing with its result.
        /// </summary>
        private void set_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp ofrm = new BLL.Gy_OpenTmp();
            ofrm.sBillName = ModName;
            ofrm.sBillModel = ModCaption;
            ofrm.ShowDialog();
            
        }

        /// <summary>
        /// Same steps as yl_Click, but it prints instead of previewing.
        /// </summary>
        private void dy_Click(object sender, EventArgs e)
        {
            BLL.Gy_OpenTmp ofrm = new BLL.Gy_OpenTmp();
            ofrm.sBillName = ModName;
            ofrm.sBillModel = ModCaption;
            ofrm.ShowDialog();
            if (ofrm.OKTag == Pub_Class.ClsPub.Enum_OKTag.iYes)
            {
                Sub_SetReport(ofrm.sOpenTmp);
                this.Report.Print(true);

            }             
        }

        /// <summary>
        /// Only the process report choice in cmbSourceBillType does anything here; any other choice
        /// leaves the grid untouched. Refresh gets sStr by value, so its message is not read back.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
            if(this.cmbSourceBillType.Text.Trim ()=="工序汇报单")
            {
                string sStr="";
                DAL.Cls_S_Sc_ProcessReport oBill = new DAL.Cls_S_Sc_ProcessReport();
                if (oBill.Refresh(sStr))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
        }
        /// <summary>
        /// Replaces the grid with lines from the selected process report entries. Changelock stays
        /// on while rows are written and is released before the totals are recomputed.
        /// </summary>
        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet ds;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            this.oSumGrid.Changelock = true;
            this.initGrid();
            int i = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                i++;
                // Only entries whose BillType equals "3714" get a grid row and a lookup.
                if (oSelect.BillType == "3714")
                {
                    this.grdMain.Rows.Add();
                    // DoEvents lets the window repaint and handle input between the lookups of a
                    // long selection.
                    Application.DoEvents();
                    // The query text is built from the entry's main and sub IDs. Sub_WriteInForm
                    // uses only the first row returned.
                    ds = oCn.RunProcReturn("select * from h_v_Sc_ProcessReportList_Source where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_Sc_ProcessReportList_Source");
                    Sub_WriteInForm(ds.Tables[0], i);
                    Application.DoEvents();
                }
            }
            this.oSumGrid.Changelock = false;
            DBUtility.Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }
        /// <summary>
        /// Writes row 0 of the source table into grid row i and sets the header department from it.
        /// Because every line sets the department again, the last line written decides it. Must and
        /// actual quantity both start from the same source quantity, so a line issues that amount
        /// unless the user changes it.
        /// </summary>
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            txtHDeptID.Text = oTable.Rows[0]["部门名称"].ToString();

            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HTagCol].Value = "*";
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HMaterNumberCol].Value = oTable.Rows[0]["物料代码"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HMaterModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HProcIDCol].Value = oTable.Rows[0]["HProcID"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HProcNumberCol].Value = oTable.Rows[0]["工序代码"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HProcNameCol].Value = oTable.Rows[0]["工序名称"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HQtyMustCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["应收数量"]);//应收数量
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["应收数量"]);//应收数量
            // The source main key, entry key, bill number and bill type link the saved line back
            // to its report.
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HSourceInterIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HSourceEntryIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            this.grdMain.Rows[i].Cells[Kf_EntrustProcOutBill.HSourceBillTypeCol].Value = oTable.Rows[0]["类型"].ToString();
        }

        /// <summary>
        /// The chosen warehouse is shown in the header. Its key is then passed to SetGridWarehouse
        /// together with grdMain and the material ID and line warehouse ID, name and number
        /// columns.
        /// </summary>
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByWarehouse(this.txtHWHID);
            BLL.ClsPub_BLL.SetGridWarehouse(Pub_Class.ClsPub.isLong(this.txtHWHID.Tag),this.grdMain ,Kf_EntrustProcOutBill.HMaterIDCol, Kf_EntrustProcOutBill.HWHIDCol, Kf_EntrustProcOutBill.HWHNameCol, Kf_EntrustProcOutBill.HWHNumberCol);
        }

        /// <summary>
        /// Each header picker box passes its own text changes to Sub_ClearText; the same pattern
        /// repeats for supplier, managers, keeper and department.
        /// </summary>
        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHWHID);
        }

        /// <summary>
        /// InitializeComponent wires cmdHSupID to this handler, so despite its name it opens the
        /// supplier picker for txtHSupID, whose Tag Sub_AllowSave requires.
        /// </summary>
        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextBySupplier(this.txtHSupID);
        }

        /// <summary>
        /// Hooked to txtHSupID.TextChanged, the supplier box.
        /// </summary>
        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHSupID);
        }

        /// <summary>
        /// The manager, second manager and keeper buttons all use the employee picker, each for its
        /// own box.
        /// </summary>
        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(this.txtHManagerID);

        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHManagerID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(this.txtHSecManagerID);

        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHSecManagerID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByEmp(this.txtHKeeperID);

        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHKeeperID);
        }

        /// <summary>
        /// Uses the department view directly. Text and Tag are set on a pick. When the view returns
        /// false only Text is cleared, and that text change then runs txtHDeptID_TextChanged.
        /// </summary>
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            DAL.ClsIF_Department_View oView = new DAL.ClsIF_Department_View();
            if (oView.RefreshView())
            {
                this.txtHDeptID.Text = oView.oModel.HName;
                this.txtHDeptID.Tag = oView.oModel.HItemID.ToString();
            }
            else
            {
                this.txtHDeptID.Text = "";
            }
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHDeptID);
        }

        /// <summary>
        /// Flips the red flag. Sub_OperStatus enables this button only in new and modify mode, and
        /// Sub_SaveBill reads Checked when it builds each line. The grid setup changes only when
        /// initGrid runs again.
        /// </summary>
        private void redblue_Click(object sender, EventArgs e)
        {
            if (this.redblue.Checked == true)
                this.redblue.Checked = false;
            else
                this.redblue.Checked = true;
        }

        /// <summary>
        /// components, which holds timer1, is disposed only when disposing is true; the base form
        /// then disposes its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码
        /// <summary>
        /// Builds every control, places it and wires its events. The toolbar buttons call the click
        /// handlers above, and cmdHSupID and txtHSupID are wired to the handlers whose names say
        /// Emp. timer1 starts enabled, which gives the deferred first load. grdMain is read-only
        /// with row add and delete turned off for users, so rows come only from the code.
        /// KeyPreview is on, the window opens maximized, and Load replaces the title set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Kf_EntrustProcOutBill));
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbSourceBillType = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtHExplanation = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cmdHSecManagerID = new System.Windows.Forms.Button();
            this.cmdHSupID = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtHSupID = new System.Windows.Forms.TextBox();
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
            this.bclk.Size = new System.Drawing.Size(60, 47);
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
            this.lblCaption.Location = new System.Drawing.Point(454, 12);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(165, 24);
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
            this.txtHSecManagerID.Location = new System.Drawing.Point(90, 82);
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
            this.label4.Location = new System.Drawing.Point(31, 86);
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
            this.P1.Size = new System.Drawing.Size(937, 215);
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
            this.gbUp.Controls.Add(this.textBox1);
            this.gbUp.Controls.Add(this.label12);
            this.gbUp.Controls.Add(this.cmbSourceBillType);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.txtHExplanation);
            this.gbUp.Controls.Add(this.label18);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.cmdHSecManagerID);
            this.gbUp.Controls.Add(this.cmdHSupID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.txtHSupID);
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
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHSecManagerID);
            this.gbUp.Location = new System.Drawing.Point(14, 39);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new System.Drawing.Size(892, 167);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // cmdSourceBillNo
            // 
            this.cmdSourceBillNo.BackColor = System.Drawing.Color.Transparent;
            this.cmdSourceBillNo.Image = ((System.Drawing.Image)(resources.GetObject("cmdSourceBillNo.Image")));
            this.cmdSourceBillNo.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdSourceBillNo.Location = new System.Drawing.Point(831, 109);
            this.cmdSourceBillNo.Name = "cmdSourceBillNo";
            this.cmdSourceBillNo.Size = new System.Drawing.Size(22, 22);
            this.cmdSourceBillNo.TabIndex = 103;
            this.cmdSourceBillNo.UseVisualStyleBackColor = false;
            this.cmdSourceBillNo.Click += new System.EventHandler(this.cmdSourceBillNo_Click);
            // 
            // textBox1
            // 
            this.textBox1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.textBox1.Location = new System.Drawing.Point(665, 109);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(166, 21);
            this.textBox1.TabIndex = 102;
            this.textBox1.Tag = "0";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(593, 112);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 101;
            this.label12.Text = "选 单 号";
            // 
            // cmbSourceBillType
            // 
            this.cmbSourceBillType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSourceBillType.FormattingEnabled = true;
            this.cmbSourceBillType.Items.AddRange(new object[] {
            "工序汇报单",
            "手工录入"});
            this.cmbSourceBillType.Location = new System.Drawing.Point(375, 110);
            this.cmbSourceBillType.Name = "cmbSourceBillType";
            this.cmbSourceBillType.Size = new System.Drawing.Size(188, 20);
            this.cmbSourceBillType.TabIndex = 98;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(314, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 97;
            this.label7.Text = "原单类型";
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHExplanation.Location = new System.Drawing.Point(90, 109);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new System.Drawing.Size(188, 21);
            this.txtHExplanation.TabIndex = 95;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(31, 112);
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
            this.cmdHSecManagerID.Location = new System.Drawing.Point(256, 81);
            this.cmdHSecManagerID.Name = "cmdHSecManagerID";
            this.cmdHSecManagerID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSecManagerID.TabIndex = 89;
            this.cmdHSecManagerID.UseVisualStyleBackColor = false;
            this.cmdHSecManagerID.Click += new System.EventHandler(this.cmdHSecManagerID_Click);
            // 
            // cmdHSupID
            // 
            this.cmdHSupID.BackColor = System.Drawing.Color.Transparent;
            this.cmdHSupID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHSupID.Image")));
            this.cmdHSupID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHSupID.Location = new System.Drawing.Point(541, 50);
            this.cmdHSupID.Name = "cmdHSupID";
            this.cmdHSupID.Size = new System.Drawing.Size(22, 22);
            this.cmdHSupID.TabIndex = 88;
            this.cmdHSupID.UseVisualStyleBackColor = false;
            this.cmdHSupID.Click += new System.EventHandler(this.cmdHEmpID_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(314, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 86;
            this.label1.Text = "加工单位";
            // 
            // txtHSupID
            // 
            this.txtHSupID.BackColor = System.Drawing.Color.Beige;
            this.txtHSupID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHSupID.Location = new System.Drawing.Point(375, 51);
            this.txtHSupID.Name = "txtHSupID";
            this.txtHSupID.Size = new System.Drawing.Size(166, 21);
            this.txtHSupID.TabIndex = 87;
            this.txtHSupID.Tag = "0";
            this.txtHSupID.TextChanged += new System.EventHandler(this.txtHEmpID_TextChanged);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHDeptID.Location = new System.Drawing.Point(665, 83);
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
            this.label3.Location = new System.Drawing.Point(593, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "部    门";
            // 
            // cmdHKeeperID
            // 
            this.cmdHKeeperID.Image = ((System.Drawing.Image)(resources.GetObject("cmdHKeeperID.Image")));
            this.cmdHKeeperID.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new System.Drawing.Point(541, 81);
            this.cmdHKeeperID.Name = "cmdHKeeperID";
            this.cmdHKeeperID.Size = new System.Drawing.Size(22, 22);
            this.cmdHKeeperID.TabIndex = 83;
            this.cmdHKeeperID.UseVisualStyleBackColor = true;
            this.cmdHKeeperID.Click += new System.EventHandler(this.cmdHKeeperID_Click);
            // 
            // txtHKeeperID
            // 
            this.txtHKeeperID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHKeeperID.Location = new System.Drawing.Point(375, 82);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new System.Drawing.Size(166, 21);
            this.txtHKeeperID.TabIndex = 82;
            this.txtHKeeperID.TextChanged += new System.EventHandler(this.txtHKeeperID_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(314, 86);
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
            this.cmdHManagerID.Location = new System.Drawing.Point(831, 49);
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
            this.cmdHWHID.Location = new System.Drawing.Point(256, 50);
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
            this.cmdHDeptID.Location = new System.Drawing.Point(831, 82);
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
            this.label5.Location = new System.Drawing.Point(31, 55);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "收料仓库";
            // 
            // txtHWHID
            // 
            this.txtHWHID.BackColor = System.Drawing.SystemColors.Window;
            this.txtHWHID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHWHID.Location = new System.Drawing.Point(90, 51);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new System.Drawing.Size(166, 21);
            this.txtHWHID.TabIndex = 63;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new System.EventHandler(this.txtHWHID_TextChanged);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHRemark.Location = new System.Drawing.Point(90, 136);
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new System.Drawing.Size(763, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(31, 140);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHManagerID
            // 
            this.txtHManagerID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.txtHManagerID.Location = new System.Drawing.Point(665, 50);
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
            this.label16.Location = new System.Drawing.Point(593, 54);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "主    管";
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
            this.grdMain.Location = new System.Drawing.Point(41, 265);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new System.Drawing.Size(937, 365);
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
            // Kf_EntrustProcOutBill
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
            this.Name = "Kf_EntrustProcOutBill";
            this.Text = "委外工序入库单编辑";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Kf_EntrustProcOutBill_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Kf_EntrustProcOutBill_Paint);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Kf_EntrustProcOutBill_FormClosing);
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

        /// <summary>
        /// Control fields used by InitializeComponent and the handlers above; the two-letter
        /// toolbar buttons are used as they stand.
        /// </summary>
        private System.Windows.Forms.ToolStrip Tool;
        private System.Windows.Forms.ToolStripButton yl;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton xz;
        private System.Windows.Forms.ToolStripButton xg;
        private System.Windows.Forms.ToolStripButton sc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton bc;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton fq;
        private System.Windows.Forms.ToolStripButton sh;
        private System.Windows.Forms.ToolStripButton qsh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton gb;
        private System.Windows.Forms.ToolStripButton hf;
        private System.Windows.Forms.ToolStripButton zf;
        private System.Windows.Forms.ToolStripButton zc;
        private System.Windows.Forms.ToolStripButton sz;
        private System.Windows.Forms.ToolStripButton syz;
        private System.Windows.Forms.ToolStripButton xyz;
        private System.Windows.Forms.ToolStripButton mz;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Label lblCaption;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtHBillNo;
        private System.Windows.Forms.TextBox txtHSecManagerID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel P1;
        private System.Windows.Forms.Panel panel2;
        /// <summary>
        /// The audit fields in panel2 named txtH... are Labels, not text boxes. Sub_OperStatus
        /// reads their Text to decide the browse state.
        /// </summary>
        private System.Windows.Forms.Label txtHMaker;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label txtHUpDateDate;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label txtHUpDater;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label txtHCloseDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label txtHCloseMan;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label txtHCheckDate;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label txtHChecker;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label txtHMakeDate;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label txtHDeleteDate;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label txtHDeleteMan;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// Enabled from the start. Its first tick switches it off and loads the bill.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton AddRow;
        private System.Windows.Forms.ToolStripButton DelRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.DateTimePicker dtpHDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gbUp;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtHManagerID;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tc;
        private System.Windows.Forms.TextBox txtHRemark;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripButton mrlk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton bclk;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        /// <summary>
        /// Stamp shown in browse mode for checked, closed and voided bills; it is hidden with no
        /// image otherwise.
        /// </summary>
        private System.Windows.Forms.PictureBox pic1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtHWHID;
        private System.Windows.Forms.Button cmdHWHID;
        private System.Windows.Forms.Button cmdHDeptID;
        private System.Windows.Forms.Button cmdHManagerID;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView grdMain;
        /// <summary>
        /// Totals row kept in step with grdMain through oSumGrid and SetSumGrid.
        /// </summary>
        private System.Windows.Forms.DataGridView grdSum;
        /// <summary>
        /// Hidden grid handed to the report filler during preview and print.
        /// </summary>
        private System.Windows.Forms.DataGridView grdPrint;
        private System.Windows.Forms.ToolStripButton set;
        private System.Windows.Forms.ToolStripButton dy;
        private System.Windows.Forms.TextBox txtHExplanation;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button cmdHSecManagerID;
        private System.Windows.Forms.Button cmdHSupID;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtHSupID;
        private System.Windows.Forms.TextBox txtHDeptID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button cmdHKeeperID;
        private System.Windows.Forms.TextBox txtHKeeperID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtHInnerBillNo;
        /// <summary>
        /// Red flag of the bill. Sub_ShowBill sets it from HRedBlueFlag, xz_Click clears it, and it
        /// decides the sign of stored quantity and money.
        /// </summary>
        private System.Windows.Forms.ToolStripButton redblue;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cmbSourceBillType;
        private System.Windows.Forms.Button cmdSourceBillNo;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label12;
    }
}
