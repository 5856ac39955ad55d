/*
 * Runs an editing form for one kind of inbound stock bill: a header with warehouse, staff,
 * department and dates sits above a detail grid, and toolbar buttons add, edit, save, delete,
 * check, close, void, navigate and print. Data moves from DAL.ClsKf_InceptEntInBill into the
 * controls in Sub_ShowBill and back out in Sub_SaveBill. BillOld holds the bill on screen and
 * BillNew the one being written. BillStatus (单据查阅, 单据新增, 单据修改) is the shared state. Navigation,
 * add, edit and save set it, then Sub_OperStatus enables the matching buttons. Grid cells are
 * addressed only through the H…Col constants, so initGrid must build the columns before any row is
 * filled, and Load must bind oSumGrid before the first timer tick loads or creates a bill.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DAL;
using SQLHelper;
using Pub_Class;
using DBUtility;
namespace WarM
{
    public partial class Kf_InceptEntInBill : Form
    {
        /// <summary>
        /// The constructor only builds the controls. The first bill is loaded later by timer1_Tick,
        /// which InitializeComponent leaves enabled. A caller can therefore set BillStatus and
        /// BillOld.omodel.HInterID after construction and before the form is shown.
        /// </summary>
        public Kf_InceptEntInBill()
        {
            InitializeComponent();
        }

        public void Sub_ClearBill()
        {
            // The shared helper clears the header controls inside gbUp. The audit labels are in
            // panel2, outside gbUp, so the lines below blank them one by one.
            Xt_BaseBillFun.Sub_ClearBill(gbUp);
            // A cleared bill counts as new, so the maker label shows the current user until a
            // saved bill overwrites it in Sub_ShowBill.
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
            // Rebuilding the grid discards every detail row. initGrid also picks the red or normal
            // grid style from redblue.Checked at this moment, which is why callers set that button
            // first.
            initGrid();
        }

        //显示单据
        public void Sub_ShowBill()
        {
            // The eight view objects turn the IDs stored on the bill into codes and names. Each
            // GetInfoByID call replaces the view's omodel, so every value is read right after its
            // own lookup.
            DAL.ClsGy_Warehouse_View oWh = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Property_View oPro = new DAL.ClsGy_Property_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_StockPlace_View oSP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGroup = new DAL.ClsGy_StockPlaceGroup_View();
            // The bill is reloaded from the database by the HInterID already in BillOld. If the
            // reload fails, the message is shown and the form keeps its previous contents, because
            // nothing has been cleared yet.
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            //红蓝字先定，清空时表格按它重建
            redblue.Checked = BillOld.omodel.HRedBlueFlag;
            // Clearing here empties the grid, so no row from the previously shown bill survives
            // into this one.
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
            txtHExplanation.Text = BillOld.omodel.HExplanation;
            txtHInnerBillNo.Text = BillOld.omodel.HInnerBillNo;
            // Each header lookup writes the name to Text and the ID to Tag when the record is
            // found. When it is not found, only Text is blanked.
            if (oWh.GetInfoByID(BillOld.omodel.HWHID) == true)
            {
                txtHWHID.Text = oWh.omodel.HName;
                txtHWHID.Tag = oWh.omodel.HItemID.ToString();
            }
            else
            {
                txtHWHID.Text = "";
            }
            // The same employee view serves both the acceptance person and the keeper. Each name
            // is read straight after its own GetInfoByID call, before the next call replaces
            // omodel.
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
            // The audit fields are copied as stored. Sub_OperStatus at the end of this method
            // works out the checked, closed and voided state from these label texts, so they must
            // be filled first.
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
            // The grid is written from row 0 up. A row is added only when i reaches the last
            // existing row, which always leaves one row free below the data. Example: if the grid
            // starts with 3 rows, rows 0 and 1 are reused and i = 2 adds a fourth row. If it
            // starts with 0 rows, i = 0 already adds one.
            foreach (Model.ClsKf_InceptEntInBillSub oSub in BillOld.DetailColl)
            {
                if (i >= grdMain.RowCount - 1)
                    grdMain.Rows.Add();
                // Every row written here or in Sub_WriteInForm gets "*" in the hidden HTagCol.
                grdMain.Rows[i].Cells[HTagCol].Value = "*";
                // The stored entry ID goes into a hidden column. Sub_SaveBill does not read it
                // back; it numbers rows again from their grid position.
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
                // The secondary unit and the main unit share oUnit, looked up one after the other,
                // each with its own ID column.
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
                    // Example: a red bill saved with HQty -5 and HMoney -100 shows 5 and 100 here.
                    // The user therefore always edits positive figures, and Sub_SaveBill applies
                    // the sign again.
                    grdMain.Rows[i].Cells[HQtyCol].Value = (-oSub.HQty).ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = (-oSub.HMoney).ToString();
                }
                else
                {
                    grdMain.Rows[i].Cells[HQtyCol].Value = oSub.HQty.ToString();
                    grdMain.Rows[i].Cells[HMoneyCol].Value = oSub.HMoney.ToString();
                }
                // Price is stored without a sign and shown as is, for red and normal bills alike.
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
                // Batch, remark, order, source-bill and row-close fields are carried through the
                // grid so that Sub_SaveBill writes them back with the row.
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
            // Once all rows are written, the summary grid is refreshed and the toolbar is set for
            // BillStatus. Callers set BillStatus before calling this method.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }
        #region 基础方法

        //编辑
        private void Sub_EditBill()
        {
            // BillOld is reloaded so the checks below see the state stored in the database, not
            // what the form shows. The controls themselves are not refreshed here.
            string sTemp = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sTemp))
            {
                MessageBox.Show("此单据有错误！", "提示");
                return;
            }
            // Editing is refused in three cases: a non-empty checker (the bill is checked),
            // HBillStatus above 1, or any reason that Fun_AllowEditBill returns in sTemp.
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
            if (!Xt_BaseBillFun.Fun_AllowEditBill(BillOld, ref sTemp))
            {
                MessageBox.Show(sTemp + "，不允许修改", "提示");
                return;
            }
            // Switching to 单据修改 unlocks the header and grid through Sub_OperStatus. The bill
            // number stays disabled, so a later save updates the same record under the same
            // number.
            BillStatus = ClsPub.Enum_BillStatus.单据修改;
            Sub_OperStatus();
            txtHUpDater.Text = ClsPub.CurUserName;
            txtHBillNo.Enabled = false;
        }

        //删除
        private void Sub_DeleteBill()
        {
            // Delete repeats the reload-and-check sequence of Sub_EditBill, with
            // Fun_AllowDeleteBill as the last test, before asking for confirmation.
            string sTemp = "";
            if (!BillOld.ShowBill(BillOld.omodel.HInterID, ref sTemp))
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
            if (!Xt_BaseBillFun.Fun_AllowDeleteBill(BillOld, ref sTemp))
            {
                MessageBox.Show(sTemp + "，不允许删除", "提示");
                return;
            }
            if (MessageBox.Show("确定要删除当前单据？", "提示",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                // BillChange becomes true whether the delete succeeds or fails.
                if (!BillOld.DeleteBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                    return;
                }
                BillChange = true;
                MessageBox.Show("删除成功", "提示");
                // After a successful delete, BillOld is replaced. Sub_Next then searches from the
                // number still shown in txtHBillNo. If no later bill loads, Sub_Prev tries an
                // earlier one, and if that also loads nothing the form is cleared. An HInterID of
                // 0 is taken to mean no bill was loaded.
                BillOld = new ClsKf_InceptEntInBill();
                Sub_Next();
                if (BillOld.omodel.HInterID == 0)
                { Sub_Prev(); }
                if (BillOld.omodel.HInterID == 0)
                { Sub_ClearBill(); }
                // Sub_ClearBill does not touch the toolbar, so the view state is applied
                // explicitly even when no neighbouring bill was found.
                BillStatus = ClsPub.Enum_BillStatus.单据查阅;
                Sub_OperStatus();
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            // Saves the current grdMain column widths under the form's Name. mrlk_Click restores
            // the defaults, and FormClosing saves them again.
            Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        private void AddRow_Click(object sender, EventArgs e)
        {
            // Row insertion goes through oSumGrid, which Load has bound to grdMain and grdSum, so
            // the summary row stays in step.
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

        //放弃
        private void Sub_AbandonBill()
        {
            // Abandoning only matters while a bill is being added or edited. In view state the
            // button is disabled and nothing happens here.
            if (BillStatus == ClsPub.Enum_BillStatus.单据新增 || BillStatus == ClsPub.Enum_BillStatus.单据修改)
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示",
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    // Sub_First throws away the unsaved input by loading the first stored bill. If
                    // there is none, it starts a fresh bill instead.
                    Sub_First();
                }
            }
        }
        #endregion

        #region  控制事件
        private void Kf_InceptEntInBill_Paint(object sender, PaintEventArgs e)
        {
            // Draws a grey underline beneath each audit label on panel2's surface whenever the
            // form repaints. Example: txtHMaker at (71, 13) with size 98×15 gets a line from (71,
            // 28) to (169, 28).
            Graphics g = this.panel2.CreateGraphics();
            Pen p = new Pen(System.Drawing.Color.Gray);
            p.Width = 1.0f;
            //制单人
            g.DrawLine(p, new Point(txtHMaker.Left, txtHMaker.Top + txtHMaker.Height), new Point(txtHMaker.Left + txtHMaker.Width, txtHMaker.Top + txtHMaker.Height));
            //制单日期
            g.DrawLine(p, new Point(txtHMakeDate.Left, txtHMakeDate.Top + txtHMakeDate.Height), new Point(txtHMakeDate.Left + txtHMakeDate.Width, txtHMakeDate.Top + txtHMakeDate.Height));
            //审核人
            g.DrawLine(p, new Point(txtHChecker.Left, txtHChecker.Top + txtHChecker.Height), new Point(txtHChecker.Left + txtHChecker.Width, txtHChecker.Top + txtHChecker.Height));
            //审核日期
            g.DrawLine(p, new Point(txtHCheckDate.Left, txtHCheckDate.Top + txtHCheckDate.Height), new Point(txtHCheckDate.Left + txtHCheckDate.Width, txtHCheckDate.Top + txtHCheckDate.Height));
            //关闭人
            g.DrawLine(p, new Point(txtHCloseMan.Left, txtHCloseMan.Top + txtHCloseMan.Height), new Point(txtHCloseMan.Left + txtHCloseMan.Width, txtHCloseMan.Top + txtHCloseMan.Height));
            //关闭日期
            g.DrawLine(p, new Point(txtHCloseDate.Left, txtHCloseDate.Top + txtHCloseDate.Height), new Point(txtHCloseDate.Left + txtHCloseDate.Width, txtHCloseDate.Top + txtHCloseDate.Height));
            //作废人
            g.DrawLine(p, new Point(txtHDeleteMan.Left, txtHDeleteMan.Top + txtHDeleteMan.Height), new Point(txtHDeleteMan.Left + txtHDeleteMan.Width, txtHDeleteMan.Top + txtHDeleteMan.Height));
            //作废日期
            g.DrawLine(p, new Point(txtHDeleteDate.Left, txtHDeleteDate.Top + txtHDeleteDate.Height), new Point(txtHDeleteDate.Left + txtHDeleteDate.Width, txtHDeleteDate.Top + txtHDeleteDate.Height));
            //修改人
            g.DrawLine(p, new Point(txtHUpDater.Left, txtHUpDater.Top + txtHUpDater.Height), new Point(txtHUpDater.Left + txtHUpDater.Width, txtHUpDater.Top + txtHUpDater.Height));
            //修改日期
            g.DrawLine(p, new Point(txtHUpDateDate.Left, txtHUpDateDate.Top + txtHUpDateDate.Height), new Point(txtHUpDateDate.Left + txtHUpDateDate.Width, txtHUpDateDate.Top + txtHUpDateDate.Height));
        }

        /// <summary>
        /// 控制控件的位置
        /// </summary>
        private void Sub_ControlLocation()
        {
        }

        /// <summary>
        /// Load wires the sum helper to both grids before timer1_Tick calls initGrid and
        /// SetSumGrid. Load runs before the first tick is handled on the UI thread.
        /// </summary>
        private void Kf_InceptEntInBill_Load(object sender, EventArgs e)
        {
            // HSnoCol tells the sum helper which column holds the row sequence number.
            oSumGrid.NoCol = HSnoCol;
            oSumGrid.ogrdMain = this.grdMain;
            oSumGrid.oGridsum = this.grdSum;
            this.Text = ModCaption;
            lblCaption.Text = ModCaption;
        }

        #endregion
        #region 单据事件


        #region  单据状态控制事件

        //第一张
        private void Sub_First()
        {
            // BillOld is replaced before the search, so GetFirstBill starts from an empty object
            // rather than the bill on screen.
            BillStatus = ClsPub.Enum_BillStatus.单据查阅;
            BillOld = new ClsKf_InceptEntInBill();
            if (BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill(); return;
            }
            // When no bill exists at all, the form falls back to a new bill, so it is never left
            // without one.
            Sub_AddBill();
        }
        private void Sub_Prev()
        {//上一张
            BillStatus = ClsPub.Enum_BillStatus.单据查阅;
            // Previous and next searches start from the bill number in txtHBillNo, not from
            // BillOld's ID. BillOld is not replaced, so a failed search leaves the shown bill in
            // place.
            if (BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Next()
        {//下一张
            BillStatus = ClsPub.Enum_BillStatus.单据查阅;
            if (BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                Sub_ShowBill();
            }
        }
        private void Sub_Last()
        {//最后一张
            BillStatus = ClsPub.Enum_BillStatus.单据查阅;
            // Unlike Sub_First, a failed search here starts no new bill. BillOld has already been
            // replaced while the form still shows the old data.
            BillOld = new ClsKf_InceptEntInBill();
            if (BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                Sub_ShowBill();
            }
        }

        //审核
        private void Sub_CheckBill()
        {
            // Every status action follows the same order. First comes the rights check through
            // Security_Log, which returns early on refusal. Then Fun_AllowCheckBill tests the
            // bill, then the DAL call runs, and finally Sub_ShowBill reloads so the audit labels
            // and buttons reflect the new state.
            if (!ClsPub.Security_Log(Kf_InceptEntInBill.ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sTemp = "";
            if (!Xt_BaseBillFun.Fun_AllowCheckBill(BillOld, ref sTemp))
            {
                MessageBox.Show(sTemp + "，不允许审核", "提示");
                return;
            }
            // A failed DAL call shows the returned reason and leaves BillChange and the form as
            // they were.
            if (!BillOld.CheckBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }

        //反审核
        private void Sub_AbandonCheck()
        {
            // Unchecking requires the same check right as checking, ModRightNameCheck.
            if (!ClsPub.Security_Log(Kf_InceptEntInBill.ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sTemp = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(BillOld, ref sTemp))
            {
                MessageBox.Show(sTemp + "，不允许反审核", "提示");
                return;
            }
            if (!BillOld.AbandonCheck(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }

        //关闭
        private void Sub_CloseBill()
        {
            // Closing and restoring (Sub_Cancel) both require ModRightNameClose.
            if (!ClsPub.Security_Log(Kf_InceptEntInBill.ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sTemp = "";
            if (!Xt_BaseBillFun.Fun_AllowCloseBill(BillOld, ref sTemp))
            {
                MessageBox.Show(sTemp + "，不允许关闭", "提示");
                return;
            }
            if (!BillOld.CloseBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }

        //恢复
        private void Sub_Cancel()
        {
            // Restoring reverses a close through CancelClose, guarded by Fun_AllowCancelBill.
            if (!ClsPub.Security_Log(Kf_InceptEntInBill.ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sTemp = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelBill(BillOld, ref sTemp))
            {
                MessageBox.Show(sTemp + "，不允许恢复", "提示");
                return;
            }
            if (!BillOld.CancelClose(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }

        //作废
        private void Sub_Cancelltion()
        {
            // Voiding and un-voiding both require ModRightNameDelete.
            if (!ClsPub.Security_Log(Kf_InceptEntInBill.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sTemp = "";
            if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(BillOld, ref sTemp))
            {
                MessageBox.Show(sTemp + "，不允许作废", "提示");
                return;
            }
            if (!BillOld.Cancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }

        //反作废
        private void Sub_AbandonCancelltion()
        {
            // Un-voiding returns the bill to normal. Sub_ShowBill then clears the deleter label,
            // which re-enables the other actions in Sub_OperStatus.
            if (!ClsPub.Security_Log(Kf_InceptEntInBill.ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                return;
            }
            string sTemp = "";
            if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(BillOld, ref sTemp))
            {
                MessageBox.Show(sTemp + "，不允许恢复正常", "提示");
                return;
            }
            if (!BillOld.AbandonCancelltion(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
            {
                MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                return;
            }
            BillChange = true;
            Sub_ShowBill();
        }
        #endregion

        #region 按钮事件
        private void xz_Click(object sender, EventArgs e)
        {
            // Every bill started from the toolbar begins as a normal, non-red bill, so initGrid in
            // Sub_AddBill picks the normal grid style.
            redblue.Checked = false;
            Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {//修改
            Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {//删除
            Sub_DeleteBill();
        }

        private void bc_Click(object sender, EventArgs e)
        {//保存
            Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {//放弃
            Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {//审核
            Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {//弃审
            Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {//关闭
            Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {//恢复
            Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {//作废
            Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {//正常
            Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {//首张
            Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {//上张
            Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {//下张
            Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {//末张
            Sub_Last();
        }

        private void tc_Click(object sender, EventArgs e)
        {//退出
            // Closing raises FormClosing, which saves the column widths.
            this.Close();
        }
        #endregion

        #region 状态控制

        /// <summary>
        /// 文本框状态控制
        /// </summary>
        /// <param name="TextEnabled"></param>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
            // Only the header group box is enabled or disabled here. The grid is just recoloured,
            // and its editing is governed by grdStatus in the grid events.
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                grdMain.BackColor = ClsPub.ViewColor;
            }
        }
        #endregion
        #region  单据操作

        //复制单据
        private void Sub_CopyBill()
        {
            // A copy keeps the header and rows on screen but switches to 单据新增 with a new bill
            // number. Saving then calls AddBill and creates a separate record.
            BillStatus = ClsPub.Enum_BillStatus.单据新增;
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
            // The timer is disabled on its first tick, so this loading step runs once, after Load.
            timer1.Enabled = false;
            Sub_ControlLocation();
            // A caller that opens an existing bill sets BillStatus to 单据查阅 first. Any other status
            // starts a new bill.
            if (BillStatus == ClsPub.Enum_BillStatus.单据查阅)
            {
                Sub_ShowBill(); return;
            }
            Sub_AddBill();
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Kf_InceptEntInBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting 单据新增 before the form closes affects only this instance. The column widths
            // are stored for the next opening.
            BillStatus = ClsPub.Enum_BillStatus.单据新增;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        //增加单据
        private void Sub_AddBill()
        {
            // Both bill objects are replaced. BillOld then holds no ID, so the duplicate-number
            // check in Sub_AllowSave runs against an empty ID for a new bill.
            BillNew = new ClsKf_InceptEntInBill();
            BillOld = new ClsKf_InceptEntInBill();
            BillStatus = ClsPub.Enum_BillStatus.单据新增;
            // Sub_OperStatus runs before the clear because the 单据新增 branch reads no label text,
            // unlike 单据查阅.
            Sub_OperStatus();
            Sub_ClearBill();
            // CreateBillCode proposes the next number for this bill type. The box stays enabled so
            // the user can change the number before saving.
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, true);
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
        }

        #endregion

        #region 状态改变下的单据操作

        /// <summary>
        /// 操作状态
        /// </summary>
        public void Sub_OperStatus()
        {
            // Each branch sets every toolbar button explicitly, so the result depends only on
            // BillStatus and, in view state, on the audit labels.
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.单据查阅:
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
                    // The view state is derived from the labels in order. An empty checker means
                    // unchecked. A checker without a closer means checked. Otherwise the bill is
                    // checked and closed. A voided bill then overrides all three cases.
                    if (txtHChecker.Text.Trim() == "")
                    {//未审核

                        sh.Enabled = true;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = false;
                        //------------------
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")
                    {//已审核但未关闭
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        gb.Enabled = true;
                        hf.Enabled = false;
                        //------------------
                        xg.Enabled = false;
                        sc.Enabled = false;

                        pic1.Visible = true;
                        // The stamp image is read from the Pic folder under the application path
                        // each time this branch runs.
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {//已经审核与关闭
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        gb.Enabled = false;
                        hf.Enabled = true;
                        //------------------
                        xg.Enabled = false;
                        sc.Enabled = false;

                        pic1.Visible = true;
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // A non-empty deleter means the bill is voided. Only 正常 stays enabled among
                    // the status actions, and editing, deleting and saving are all disabled.
                    if (txtHDeleteMan.Text.Trim() == "")
                    {//未作废
                        zf.Enabled = true;
                        zc.Enabled = false;
                    }
                    else
                    {//已经作废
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
                    // In view state the header is locked and grdStatus is false, so Sub_GridKey
                    // ignores F7.
                    Sub_LrtextStatus(false);
                    grdStatus = false;
                    break;
                // The new and edit states enable the same buttons. Navigation and status actions
                // stay off until the bill is saved or abandoned.
                case ClsPub.Enum_BillStatus.单据新增:
                    //菜单按钮状态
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
                    //文本框状态
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                case ClsPub.Enum_BillStatus.单据修改:
                    //菜单按钮状态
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
                    //文本框状态
                    Sub_LrtextStatus(true);
                    grdStatus = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }

        /// <summary>
        /// 是否允许存盘
        /// </summary>
        /// <returns></returns>
        private bool Sub_AllowSave()
        {
            // Each ID comes from the text box Tag through ClsPub.isLong. A value of 0 counts as
            // not chosen. The department is not required.
            if (ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("验收没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                return false;
            }
            if (ClsPub.isLong(txtHWHID.Tag) == 0)
            {
                MessageBox.Show("仓库没有选择！", "提示");
                return false;
            }
            // The duplicate-number check gets the status and BillOld's ID, so a bill being edited
            // does not collide with its own number.
            if (this.BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo,
                this.txtHBillNo.Text.Trim(), BillStatus, BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            else
            {
                bool ok = false;
                // A save needs at least one row that IsNullRow does not treat as empty. The scan
                // stops at the first such row.
                for (int i = 0; i < grdMain.RowCount; i++)
                {
                    if (!IsNullRow(i))
                    {
                        ok = true;
                        break;
                    }
                }
                if (!ok)
                {
                    MessageBox.Show("表体明细行不存在！请录入！", "提示");
                    return false;
                }
            }
            return true;
        }
        private bool Sub_SaveBill()
        {
            Model.ClsKf_InceptEntInBillSub oDetailModel = new Model.ClsKf_InceptEntInBillSub();
            // BillNew is rebuilt on every attempt, so nothing from an earlier failed save carries
            // over.
            BillNew = new ClsKf_InceptEntInBill();
            // Focus is moved off the grid before the cells are read.
            lblCaption.Focus();
            if (!Sub_AllowSave()) return false;
            // For an edit, or for 单据冲红, the existing ID is carried over so ModifyBill updates that
            // record. A new bill keeps the default ID.
            if (BillStatus == ClsPub.Enum_BillStatus.单据修改)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            else if (BillStatus == ClsPub.Enum_BillStatus.单据冲红)
            {
                BillNew.omodel.HInterID = BillOld.omodel.HInterID;
            }
            string sTemp = "";
            int iYear = 0;
            int iPeriod = 0;
            // The bill date must fall in an open year and period. The year and period returned are
            // stored on the header, and a refusal stops the save with the returned message.
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref iYear, ref iPeriod, ref sTemp))
            {
                MessageBox.Show(sTemp, "提示"); return false;
            }
            BillNew.omodel.HYear = iYear;
            BillNew.omodel.HPeriod = iPeriod;
            BillNew.omodel.HBillNo = txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Supplier, second warehouse, employee and manager have no controls on this form and
            // are written as 0.
            BillNew.omodel.HSupID = 0;
            BillNew.omodel.HWHID = ClsPub.isLong(this.txtHWHID.Tag);
            BillNew.omodel.HSCWHID = 0;
            BillNew.omodel.HEmpID = 0;
            BillNew.omodel.HManagerID = 0;
            BillNew.omodel.HSecManagerID = ClsPub.isLong(this.txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(this.txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(this.txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(this.txtHInnerBillNo.Text);
            BillNew.omodel.HRedBlueFlag = redblue.Checked;
            BillNew.DetailColl = new List<Model.ClsKf_InceptEntInBillSub>();
            // Rows whose material ID is 0 are skipped. Only rows with a chosen material are saved.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    oDetailModel = new Model.ClsKf_InceptEntInBillSub();
                    // Entry IDs come from the grid position. Example: if material is filled in
                    // rows 0 and 2 only, the saved entries get IDs 1 and 3.
                    oDetailModel.HEntryID = i + 1;
                    oDetailModel.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oDetailModel.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oDetailModel.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oDetailModel.HSourceBillType = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oDetailModel.HSourceBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oDetailModel.HRelationQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oDetailModel.HRelationMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oDetailModel.HCloseMan = ClsPub.isStrNull(grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oDetailModel.HEntryCloseDate = ClsPub.isDate(grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oDetailModel.HCloseType = ClsPub.isBool(grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                  
                    oDetailModel.HMaterID = ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oDetailModel.HPropertyID = ClsPub.isLong(grdMain.Rows[i].Cells[HPropertyIDCol].Value);
                    oDetailModel.HSecUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HSecUnitIDCol].Value);
                    oDetailModel.HSecUnitRate = ClsPub.isSingle(grdMain.Rows[i].Cells[HSecUnitRateCol].Value);
                    oDetailModel.HUnitID = ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    oDetailModel.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oDetailModel.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // Quantity is checked before any sign is applied, so every saved row needs a
                    // positive quantity. Example: 0 in the third row stops the save with a message
                    // naming row 3, and no row is written.
                    if (oDetailModel.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    // On a red bill both quantity and money are negated for storage. Example: 5
                    // and 100 are stored as -5 and -100.
                    if (redblue.Checked)
                    {
                        oDetailModel.HQty = -oDetailModel.HQty;
                        oDetailModel.HMoney = -ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }
                    else
                    {
                        oDetailModel.HQty = oDetailModel.HQty;
                        oDetailModel.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }
                    oDetailModel.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                      oDetailModel.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    oDetailModel.HSCWHID = 0;
                    oDetailModel.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    oDetailModel.HSCSPID = 0;
                    oDetailModel.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                  
                    oDetailModel.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oDetailModel.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    oDetailModel.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    oDetailModel.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    oDetailModel.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    oDetailModel.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    oDetailModel.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);
                    BillNew.DetailColl.Add(oDetailModel);
                }
            }
            bool OK;
            // Any status other than 单据新增 goes through ModifyBill with the carried-over ID.
            if (BillStatus == ClsPub.Enum_BillStatus.单据新增)
            {
                OK = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                OK = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (OK)
            {
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                // A new bill is reloaded by the ID now held in BillNew, so the form shows what was
                // stored. An edited bill only switches to view state, and the grid keeps what was
                // typed.
                if (BillStatus == ClsPub.Enum_BillStatus.单据新增)
                {
                    BillStatus = ClsPub.Enum_BillStatus.单据查阅;
                    BillOld.omodel.HInterID = BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.单据修改)
                {
                    BillStatus = ClsPub.Enum_BillStatus.单据查阅;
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

        #endregion
        #endregion

        #region 表体操作
        private void initGrid()
        {
            // 55 columns match the constants HTagCol (0) to HUnitIDCol (54). They must exist
            // before initGridFst and the header lines below index them.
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
            // ID columns and the second warehouse and stock-place columns are hidden. Stock place,
            // group, batch, property and secondary-unit columns are hidden too, even though
            // Sub_GridKey can fill them.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            grdMain.Columns[HSCSPIDCol].Visible = false;
            grdMain.Columns[HSPGroupIDCol].Visible = false;
            grdMain.Columns[HSPNumberCol].Visible = false;
            grdMain.Columns[HSPNameCol].Visible = false;
            grdMain.Columns[HSCSPNameCol].Visible = false;
            grdMain.Columns[HSCSPNumberCol].Visible = false;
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
            // Without the quantity right the received-quantity column is hidden. Without the money
            // right, price and money are hidden.
            if (!ClsPub.Security_Log(Kf_InceptEntInBill.ModRightNameQty, 1, false, ClsPub.CurUserName))
            {
                grdMain.Columns[HQtyCol].Visible = false;
            }
            else
            {
                grdMain.Columns[HQtyCol].Visible = true;
            }
            if (!ClsPub.Security_Log(Kf_InceptEntInBill.ModRightNameMoney, 1, false, ClsPub.CurUserName))
            {
                grdMain.Columns[HMoneyCol].Visible = false;
                grdMain.Columns[HPriceCol].Visible = false;
            }
            else
            {
                grdMain.Columns[HMoneyCol].Visible = true;
                grdMain.Columns[HPriceCol].Visible = true;
            }
            string HsumSnoStr;
            // The column indices are joined into comma-separated text. Example: the second list,
            // HQtyCol, HQtyMustCol and HMoneyCol, gives "18,17,20".
            HsumSnoStr = HQtyCol + "," + HMaterNumberCol + "," + HPropertyNumberCol + "," + HSecUnitNumberCol + "," + HSecUnitRateCol + "," + HUnitNumberCol + "," + HPriceCol + "," + HMoneyCol + "," + HWHNumberCol + "," + HSPNumberCol + "," + HSPGroupNumberCol + "," + HBatchNoCol + "," + HRemarkCol;
            string HsumStr;
            HsumStr = HQtyCol + "," + HQtyMustCol + "," + HMoneyCol;
            Xt_BaseBillFun.initGridLast(HsumSnoStr, HsumStr, oSumGrid);
            // The grid style follows redblue.Checked at the moment initGrid runs.
            if (redblue.Checked)
            {
                oSumGrid.SetGridRedMain();
            }
            else
            {
                oSumGrid.SetGridMain();
            }
        }

        //重新计算合计金额
        void RowCount(int sRow, int sTag) //0表示grdmain,1
        {
            // Only sTag 0 (grdMain) does anything. Money is price times received quantity, written
            // as text. Example: 2.5 × 4 gives "10". The method runs after every cell edit, so any
            // edited cell recalculates money for that row.
            if (sTag == 0)
            {
                double dMoney = 0;
                dMoney = ClsPub.isDoule(grdMain.Rows[sRow].Cells[HPriceCol].Value) * ClsPub.isDoule(grdMain.Rows[sRow].Cells[HQtyCol].Value);
                grdMain.Rows[sRow].Cells[HMoneyCol].Value = dMoney.ToString();
            }
        }

        /// <summary>
        /// Returns false for the material code and unit name columns. For any other column it
        /// clears oSumGrid.EditStatus and returns true.
        /// </summary>
        public bool CheckGridCell(Pub_Class.Cell oCell)
        {//单元格的显示状态
            //grdMain是否可以修改
            int row = oCell.Row;
            int col = oCell.Col;
            if (col == HMaterNumberCol)
            {
                return false;
            }
            //单元格属性控制
            if (col == HUnitNameCol)
            {
                return false;
            }
            oSumGrid.EditStatus = false;
            return true;
        }

        /// <summary>
        /// Performs no test; every row is accepted.
        /// </summary>
        private bool CheckGridRow(int Row)
        {//当行变化进行数据合法性的检测
            Pub_Class.Cell oCell = new Pub_Class.Cell();
            return true;
        }

        //按下键的处理
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            DAL.ClsGy_Property_View oProperty_View = new DAL.ClsGy_Property_View();
            DAL.ClsGy_StockPlace_View oStockPlase_View = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oStockPlaseGroup_View = new DAL.ClsGy_StockPlaceGroup_View();
            // Lookups run only while grdStatus is true, which means the new and edit states.
            if (!grdStatus) return;
            // Only F7 triggers a lookup, and each case fills the ID, code and name columns of the
            // current row.
            oSumGrid.EditStatus = true;
            switch (sKeyCode)
            {
                case (int)Keys.F7:
                    switch (sCol)
                    {
                        case HMaterNumberCol://物料代码
                            // Choosing a material fills its ID, code, name, model, unit, add-on
                            // attribute and colour. The row warehouse is then set from the header
                            // warehouse ID, and the received quantity defaults to 1.
                            BLL.ClsBaseSelect.SetGridByMater(grdMain, sRow,
                                HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol, HSubjoinCol, HColorCol);
                            BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, sRow, HWHIDCol, HWHNameCol, HWHNumberCol);
                            grdMain.Rows[sRow].Cells[HQtyCol].Value = 1;
                            // The chosen code is written into the open editor as well. Otherwise
                            // ending the edit would write the typed text back over the looked-up
                            // code.
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                            break;
                        case HPropertyNumberCol://辅助属性代码
                            // The property and stock-place-group branches write to the
                            // EditingControl field. It is the same control that
                            // EditingControl_KeyDown passes in as oEdit.
                            oProperty_View.WherePart = "";
                            if (oProperty_View.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = oProperty_View.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = oProperty_View.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = oProperty_View.oModel.HName;
                                EditingControl.Text = oProperty_View.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[HPropertyIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[HPropertyNumberCol].Value = "";
                                grdMain.Rows[sRow].Cells[HPropertyNameCol].Value = "";
                            }
                            break;
                        case HSecUnitNumberCol://辅助计量单位代码
                            BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow,
                                HSecUnitIDCol, HSecUnitNumberCol, HSecUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HSecUnitNumberCol].Value);
                            break;
                        case HUnitNumberCol://计量单位代码
                            BLL.ClsBaseSelect.SetGridByUnit(grdMain, sRow,
                                HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                            break;
                        case HWHNumberCol://收料仓库代码
                            BLL.ClsBaseSelect.SetGridByWareHouse(grdMain, sRow,
                                HWHIDCol, HWHNumberCol, HWHNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                            break;
                        case HSPNumberCol://仓位代码
                            oStockPlase_View.WherePart = "";
                            // A stock place takes two steps. RefreshView supplies the chosen item
                            // in oModel, then GetInfoByID loads the full record into omodel,
                            // including HSPGroupID, which fills the group columns.
                            if (oStockPlase_View.RefreshView())
                            {
                                if (oStockPlase_View.GetInfoByID(oStockPlase_View.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[HSPIDCol].Value = oStockPlase_View.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[HSPNumberCol].Value = oStockPlase_View.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[HSPNameCol].Value = oStockPlase_View.omodel.HName;
                                    if (oStockPlaseGroup_View.GetInfoByID(oStockPlase_View.omodel.HSPGroupID))
                                    {
                                        grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oStockPlaseGroup_View.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oStockPlaseGroup_View.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oStockPlaseGroup_View.omodel.HName;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                        grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                    }
                                    oEdit.Text = oStockPlase_View.omodel.HNumber;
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
                        case HSPGroupNumberCol://仓位组代码
                            oStockPlaseGroup_View.WherePart = "";
                            // If RefreshView returns false, the group ID, code and name are reset.
                            if (oStockPlaseGroup_View.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oStockPlaseGroup_View.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oStockPlaseGroup_View.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oStockPlaseGroup_View.oModel.HName;
                                EditingControl.Text = oStockPlaseGroup_View.oModel.HNumber;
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
        private bool IsNullRow(int Row)
        {//空行判断
            // A row counts as empty by the material ID column, the same column Sub_SaveBill uses
            // to skip rows.
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, grdMain);
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {//编辑一个单元格前的检测
            int col = grdMain.CurrentCell.ColumnIndex;
            // When Xt_BaseBillFun.AllowEdit returns true for the current column, the edit is
            // cancelled before it starts.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, col))
            {
                e.Cancel = true;
                return;
            }
        }


        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            // SetSumGrid runs again whenever grdMain scrolls or its column or row-header widths
            // change, so grdSum, docked below it, is refreshed alongside it.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            oSumGrid.DisplayCurRow();
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Money is recalculated after every edit, whatever the column.
            RowCount(e.RowIndex, 0);
            if (EditingControl != null)
            {
                // The KeyDown handler is removed when each edit ends. The grid reuses one editing
                // control, so without this a handler would be added again on every edit and F7
                // would run the lookup several times.
                EditingControl.KeyDown -= EditingControl_KeyDown;
                EditingControl = null;
            }
        }


        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {//当单元格离开后进行本行验证
            // Nothing happens in view state. Otherwise the summary grid is refreshed and the row
            // just left, from oSumGrid.OldCell, goes to CheckGridRow.
            if (!grdStatus) return;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            if (!CheckGridRow(oSumGrid.OldCell.Row))
            {
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text-box editors get the F7 handler. The control is kept in EditingControl
                // until CellEndEdit removes it.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }
        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Forwards the key with the current row and column, so Sub_GridKey always acts on the
            // cell being edited.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }
        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        #endregion
        #region 打印功能
        private void yl_Click(object sender, EventArgs e)
        {
            // 预览
            BLL.Gy_OpenTmp oTmp;
            // Preview and print both open the template dialog for this module's number and
            // caption. The report is built only when the dialog returns OK.
            oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = Kf_InceptEntInBill.ModName;
            oTmp.sBillModel = Kf_InceptEntInBill.ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            // A new report object is created and the template file loaded each time. The header
            // event and the row-fetch event are attached to that fresh instance.
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        /// <summary>
        /// 数据准备事件
        /// </summary>
        private void ReportBeforePostRecord()
        {
            // The template's header fields are filled by their Chinese names from the current
            // controls, including the date text.
            Report.FieldByName("单据号").AsString = txtHBillNo.Text;
            Report.FieldByName("日期").AsString = dtpHDate.Value.ToString();
            Report.FieldByName("部门").AsString = txtHDeptID.Text;
            Report.FieldByName("表头备注").AsString = txtHRemark.Text;
        }

        /// <summary>
        /// 打印取数据
        /// </summary>
        private void ReportFetchRecordByDataTable()
        {
            // Rows are copied from grdMain through the hidden grdPrint. HMaterIDCol is passed
            // along with the grids.
            BLL.Utility.FillRecordToReport(Report, grdMain, grdPrint, HMaterIDCol);
        }

        private void set_Click(object sender, EventArgs e)
        {
            // Only opens the template dialog; no report is built or printed.
            BLL.Gy_OpenTmp oTmp;
            oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = Kf_InceptEntInBill.ModName;
            oTmp.sBillModel = Kf_InceptEntInBill.ModCaption;
            oTmp.ShowDialog();
        }

        private void dy_Click(object sender, EventArgs e)
        {
            //打印
            BLL.Gy_OpenTmp oTmp;
            oTmp = new BLL.Gy_OpenTmp();
            oTmp.sBillName = Kf_InceptEntInBill.ModName;
            oTmp.sBillModel = Kf_InceptEntInBill.ModCaption;
            oTmp.ShowDialog();
            if (oTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                Sub_SetReport(oTmp.sOpenTmp);
                Report.Print(true);
            }
        }
        #endregion





        private void cmdSourceBillNo_Click(object sender, EventArgs e)
        {
        }

        private void FillSelectData(List<DBUtility.BillSelect> oList)
        {
            DataSet ds;
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            // Changelock is on while rows are written and off before the final summary refresh.
            oSumGrid.Changelock = true;
            // initGrid discards the existing rows, so selected source rows replace the grid
            // contents.
            initGrid();
            // A grid row is added only for bill type "3708", and j advances only then, so it is
            // the index of the row just added.
            int j = -1;
            foreach (DBUtility.BillSelect oSelect in oList)
            {
                // Only selections of type "3708" are loaded. Each one runs its own query on the
                // source view, filtered by main and sub ID, and expects at least one returned row.
                if (oSelect.BillType == "3708")
                {
                    j = j + 1;
                    grdMain.Rows.Add();
                    Application.DoEvents();
                    ds = oCn.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid=" + ClsPub.isLong(oSelect.BillMainID).ToString() + " and hsubid=" + ClsPub.isLong(oSelect.BillSubID).ToString(), "h_v_Sc_ICMOSortBillList_Source");
                    Sub_WriteInForm(ds.Tables[0], j);
                    Application.DoEvents();
                }
            }
            oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {//详细
            // Each call overwrites the header department, so the department of the last loaded row
            // is the one kept.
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
            // Rate, quantities, price and money are converted to numbers. IDs, codes and names are
            // written as text.
            grdMain.Rows[i].Cells[HSecUnitRateCol].Value = ClsPub.isSingle(oTable.Rows[0]["换算率"]);
            grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["应收数量"]);
            grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实收数量"]);
            grdMain.Rows[i].Cells[HPriceCol].Value = ClsPub.isDoule(oTable.Rows[0]["单价"]);
            grdMain.Rows[i].Cells[HMoneyCol].Value = ClsPub.isDoule(oTable.Rows[0]["金额"]);
            grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["收料仓库代码"].ToString() ;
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
        #region 单据选择
        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            // The picker fills the warehouse box. The chosen warehouse ID is then pushed to the
            // grid rows through the helper that takes no row index.
            BLL.ClsBaseSelect.SetTextByWarehouse(this.txtHWHID);
            BLL.ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(txtHWHID.Tag), grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            // Each header text box routes TextChanged through ClsPub_BLL.Sub_ClearText.
            // Sub_AllowSave later reads the Tag as the chosen ID.
            BLL.ClsPub_BLL.Sub_ClearText(this.txtHWHID);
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
        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            BLL.ClsBaseSelect.SetTextByDept(txtHDeptID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            BLL.ClsPub_BLL.Sub_ClearText(txtHDeptID);
        }
        #endregion

        private void Sub_ChangeSourceBill()
        {
            // Switching colour only asks for confirmation while a bill is being added or edited.
            // In view state the toggle stays as set and nothing else happens.
            if (BillStatus == ClsPub.Enum_BillStatus.单据新增 || BillStatus == ClsPub.Enum_BillStatus.单据修改)
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示",
                    MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    // Cancel flips the button back, undoing the toggle made in redblue_Click.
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
                    // Both colours reload the same two source-bill types and select the first.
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
                    // Confirming starts a new bill. Its cleared grid takes the style of the new
                    // redblue state through initGrid.
                    this.Sub_AddBill();
                }
            }
        }
        private void redblue_Click(object sender, EventArgs e)
        {
            // The click toggles Checked here in code. Sub_ChangeSourceBill then confirms or
            // reverts the change.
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
