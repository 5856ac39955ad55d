/*
 * Runs the sell-out bill form through its add, edit and browse states, validates and saves the
 * header and detail grid, and sets up the form's two grids. A one-shot timer tick places the
 * controls, then either shows an existing bill or starts a blank one. Sub_AddBill and Sub_CopyBill
 * put the form into Add state, and Sub_OperStatus turns the current BillStatus into which toolbar
 * controls are enabled and whether the header group and grid are editable. Sub_SaveBill rebuilds
 * BillNew from the header controls and the grid rows once Sub_AllowSave passes, then calls AddBill
 * or ModifyBill and goes back to browse state on success. BillStatus, BillNew and BillOld are
 * shared by all of these methods, and BillNew must exist before CreateBillCode reads its BillType.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Pub_Class;
using Model;
using DAL;
using BLL;

namespace WarM
{
    public partial class Kf_SellOutBill : Form
    {
        /// <summary>
        /// Switches the header group box and the main grid between editable and view-only. True
        /// enables gbUp and paints grdMain with ClsPub.EditColor; false disables gbUp and uses
        /// ClsPub.ViewColor. Sub_OperStatus passes true for Add and Edit and false for Browse.
        /// </summary>
        private void Sub_LrtextStatus(bool TextEnabled)
        {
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

        /// <summary>
        /// Turns the bill on screen into a new bill in Add state. Header fields and grid rows stay,
        /// but a fresh bill number is generated and the maker becomes the current user. The make,
        /// check, close, delete and update stamps are blanked, so the copy starts with no audit
        /// marks. Because BillStatus is Add, the next save goes through AddBill rather than
        /// ModifyBill.
        /// </summary>
        private void Sub_CopyBill()
        {
            //------------------------------------------
            BillStatus = ClsPub.Enum_BillStatus.Bill_Add;
            // Must come after the status change, because Sub_OperStatus reads BillStatus to decide
            // which controls to enable and unlocks the header and grid for Add.
            Sub_OperStatus();
            //------------------------------------------
            // 插入新的单据号
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            // The generated number stays editable and focused so the user can overwrite it;
            // Sub_AllowSave later rejects it if it is blank or already used.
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
            // Passes SetDataGrid the full row range, 0 through Rows.Count - 1, the column bounds
            // HPOOrderEntryIDCol and HCloseTypeCol, and an empty string as the value.
            DBUtility.Xt_BaseBillFun.SetDataGrid(grdMain, 0, HPOOrderEntryIDCol, grdMain.Rows.Count - 1, HCloseTypeCol, "");
        }

        private void fz_Click(object sender, EventArgs e)
        {
            Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)//延迟,让界面控件停靠上
        {
            // Disabling the timer first makes this a one-shot handler, and Sub_ControlLocation
            // runs before any bill data is loaded into the controls.
            timer1.Enabled = false;
            Sub_ControlLocation();

            // In Browse status the bill is loaded with Sub_ShowBill. Any other status starts a
            // blank bill through Sub_AddBill, and only that path calls SetSumGrid on oSumGrid.
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Browse)//观察单据
            {
                Sub_ShowBill();
            }
            else
            {
                Sub_AddBill();
                DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            }

        }

        /// <summary>
        /// On close, BillStatus is forced to Add and grdMain goes to SaveGrid under the key
        /// this.Name. That is the same key initGrid passes to initGridFst for this grid; grdSub
        /// uses this.Name + "1" and is not passed to SaveGrid here.
        /// </summary>
        private void Kf_SellOutBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            BillStatus = ClsPub.Enum_BillStatus.Bill_Add;
            DBUtility.Xt_BaseBillFun.SaveGrid(grdMain, this.Name);
        }

        /// <summary>
        /// Starts a blank bill. BillNew and BillOld are both replaced with new instances, so the
        /// BillOld.omodel.HInterID that Sub_AllowSave passes to the duplicate-number check comes
        /// from the fresh object.
        /// </summary>
        private void Sub_AddBill()
        {
            //----------------------------------------------------------
            BillNew = new DAL.ClsKf_SellOutBill();
            BillOld = new DAL.ClsKf_SellOutBill();
            //----------------------------------------------------------
            BillStatus = ClsPub.Enum_BillStatus.Bill_Add;
            Sub_OperStatus();
            //----------------------------------------------------------
            Sub_ClearBill();
            //----------------------------------------------------------
            //// 插入新的单据号
            txtHBillNo.Text = ClsPub.CreateBillCode(BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            // CreateBillCode above reads BillNew.BillType, which is why BillNew is created at the
            // top of this method. The number is left enabled and focused for editing.
            txtHBillNo.Enabled = true;
            txtHBillNo.Focus();
            // Sub_CopyBill does not touch this selector, so a copied bill keeps whatever enabled
            // state the selector already had.
            cmbSourceBillType.Enabled = true;
        }

        /// <summary>
        /// Maps BillStatus onto control availability. Browse enables yl, xz, xg, sc, sz, syz, xyz,
        /// mz and tc, disables AddRow, DelRow, bc, fq and redblue, and then adjusts for audit and
        /// delete state. Add and Edit set an identical pattern that opens the header and grid for
        /// input. A status with no case here, such as Bill_ExtEdit, leaves every control as it was.
        /// </summary>
        public void Sub_OperStatus()
        {
            switch (BillStatus)
            {
                case ClsPub.Enum_BillStatus.Bill_Browse:
                    this.yl.Enabled = true;
                    this.xz.Enabled = true;
                    this.xg.Enabled = true;
                    this.sc.Enabled = true;
                    this.AddRow.Enabled = false;
                    this.DelRow.Enabled = false;
                    this.bc.Enabled = false;
                    this.fq.Enabled = false;
                    this.sz.Enabled = true;
                    this.syz.Enabled = true;
                    this.xyz.Enabled = true;
                    this.mz.Enabled = true;
                    this.tc.Enabled = true;
                    this.redblue.Enabled = false;

                    // Audit state is read from the header text boxes, so they must already hold
                    // the shown bill's values. A blank checker gives sh, xg and sc enabled, qsh
                    // disabled and no image. A checker with no close man gives sh, xg and sc
                    // disabled, qsh enabled and Checked.jpg. Both set gives all four disabled and
                    // Closed.jpg.
                    if (txtHChecker.Text.Trim() == "")// 未审核
                    {
                        sh.Enabled = true;
                        qsh.Enabled = false;
                        xg.Enabled = true;
                        sc.Enabled = true;
                        pic1.Visible = false;
                        pic1.Image = null;
                    }
                    else if (txtHCloseMan.Text.Trim() == "" && txtHChecker.Text.Trim() != "")// 已审核，但尚未终止
                    {
                        sh.Enabled = false;
                        qsh.Enabled = true;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        // Image.FromFile reads the picture from disk on every call and throws
                        // FileNotFoundException if the file is missing under ClsPub.AppPath +
                        // "/Pic".
                        pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else // //已审核，已经终止
                    {
                        sh.Enabled = false;
                        qsh.Enabled = false;
                        xg.Enabled = false;
                        sc.Enabled = false;
                        pic1.Visible = true;
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    // A delete mark overrides the audit result above. Whatever the checker and
                    // close branches enabled, xg, sc, row add and delete, bc, fq, sh and qsh are
                    // all turned off, and Deleted.jpg replaces the image. A blank delete man keeps
                    // the audit settings unchanged.
                    if (txtHDeleteMan.Text.Trim() == "")// 没有删除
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
                        pic1.Image = System.Drawing.Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    // 界面文本框单据单据可用性
                    Sub_LrtextStatus(false);
                    // 表格只读状态 grdBills
                    grdStatus = false;
                    break;

                // Add sets the editing pattern: AddRow, DelRow, bc, fq, tc and redblue are
                // enabled, and yl, xz, xg, sc, sh, qsh, sz, syz, xyz and mz are disabled. The
                // header and grid become editable through Sub_LrtextStatus(true) and grdStatus,
                // and any stamp image is cleared.
                case ClsPub.Enum_BillStatus.Bill_Add:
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
                    // 界面文本框单据单据可用性
                    Sub_LrtextStatus(true);
                    // 表格可录入状态
                    grdStatus = true;
                    // redblue is changeable only in Add and Edit. Sub_SaveBill reads it to flip
                    // the sign of each row's quantity and amount.
                    redblue.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
                // Edit repeats the Add pattern exactly, so a change to one case usually needs the
                // same change in the other.
                case ClsPub.Enum_BillStatus.Bill_Edit:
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
                    // 界面文本框单据单据可用性
                    Sub_LrtextStatus(true);
                    // 表格可录入状态
                    grdStatus = true;
                    redblue.Enabled = true;
                    pic1.Visible = false;
                    pic1.Image = null;
                    break;
            }
        }

        /// <summary>
        /// Checks the form before saving and stops at the first failure with a prompt, moving focus
        /// to the offending header control. Lookup fields are judged by their Tag, where
        /// ClsPub.isLong returning 0 counts as not selected. The order is department, customer,
        /// keeper, shipper, bill number, duplicate number, then at least one detail row.
        /// </summary>
        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(txtHDeptID.Tag) == 0)
            {
                MessageBox.Show("部门没有选择！", "提示");
                this.txtHDeptID.Focus();
                return false;
            }
            else if (ClsPub.isLong(txtHSupID.Tag) == 0)
            {
                MessageBox.Show("客户没有选择！", "提示");
                this.txtHSupID.Focus();
                return false;
            }
            else if (ClsPub.isLong(txtHKeeperID.Tag) == 0)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                this.txtHKeeperID.Focus();
                return false;
            }
            else if (ClsPub.isLong(txtHSecManagerID.Tag) == 0)
            {
                MessageBox.Show("发货人没有选择！", "提示");
                this.txtHSecManagerID.Focus();
                return false;
            }
            else if (ClsPub.isStrNull(txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                txtHBillNo.Focus();
                return false;
            }
            else if (this.BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, txtHBillNo.Text.Trim(), BillStatus, this.BillOld.omodel.HInterID))
            {
                // IsExistBillNo receives the trimmed number together with BillStatus and
                // BillOld.omodel.HInterID. Unlike the other failures, this one leaves focus where
                // it was.
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            else
            {
                // At least one row must pass !IsNullRow, and the scan stops at the first such row.
                // Sub_SaveBill selects rows by a different test, a non-zero material ID, when it
                // builds the detail list.
                bool bHaveDetail = false;
                for (int i = 0; i < grdMain.RowCount; i++)//判断是否存在详细信息
                {
                    if (!IsNullRow(i))
                    {
                        bHaveDetail = true;
                        break;
                    }
                }
                if (!bHaveDetail)
                {
                    MessageBox.Show("表体明细行不存在！请录入！", "提示");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Builds a fresh BillNew from the form, writes it, and returns true only when AddBill or
        /// ModifyBill succeeds. The steps run in order: validation, then the accounting year and
        /// period for dtpHDate, then the header fields, then one detail for each grid row with a
        /// non-zero material ID. Every validation failure shows a message and returns false before
        /// any write call. On success the form goes back to Browse and shows the bill again.
        /// </summary>
        private bool Sub_SaveBill()
        {
            Model.ClsKf_SellOutBillSub Detail = new Model.ClsKf_SellOutBillSub();// 表体
            BillNew = new DAL.ClsKf_SellOutBill();// 表头，每次重新声明
            // 为了解决切换文本显示与编辑状态引起的验证问题
            lblCaption.Focus();
            //---------------------------------------判断数量汇总验证---------------------
            if (!Sub_AllowSave()) return false;
            //---------------------------------------修改单据及其关联信息
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Edit
              || BillStatus == ClsPub.Enum_BillStatus.Bill_ExtEdit)
            {
                // Edit and ExtEdit copy the existing HInterID from BillOld. BillNew was just
                // recreated, and ModifyBill below is called with BillNew.omodel.HInterID. Add
                // leaves HInterID to AddBill.
                BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            //----------------------------核实当前财务年度财务月份是否可用
            int HYear = 0;
            int HPeriod = 0;
            string sErrorInfo = "";
            // HYear and HPeriod are filled by Fun_AllowYearPeriod from the chosen date. When it
            // returns false, its sErrorInfo text is shown and the save stops.
            if (!DBUtility.Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref HYear, ref HPeriod, ref sErrorInfo))
            {
                MessageBox.Show(sErrorInfo, "提示");
                return false;
            }
            //---------------------------------------保存表头---------------------
            // 业务类型
            //------------
            BillNew.omodel.HMainSourceBillType = cmbSourceBillType.Text;
            BillNew.omodel.HYear = HYear;
            BillNew.omodel.HPeriod = HPeriod;
            BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            BillNew.omodel.HDate = dtpHDate.Value;
            BillNew.omodel.HRemark = txtHRemark.Text.Trim();
            // Lookup fields keep their selected ID in each text box's Tag and are converted with
            // ClsPub.isLong. Only department, customer, keeper and shipper must be non-zero under
            // Sub_AllowSave.
            BillNew.omodel.HSellSID = ClsPub.isLong(this.txtHSellSID.Tag);
            BillNew.omodel.HCurID = ClsPub.isLong(this.txtHCurID.Tag);
            BillNew.omodel.HSupID = ClsPub.isLong(this.txtHSupID.Tag);
            BillNew.omodel.HWHID = ClsPub.isLong(this.txtHWHID.Tag);
            // HSCWHID is fixed at 0, here on the header and again on every detail row.
            BillNew.omodel.HSCWHID = 0;
            BillNew.omodel.HEmpID = ClsPub.isLong(this.txtHEmpID.Tag);
            BillNew.omodel.HManagerID = ClsPub.isLong(this.txtHManagerID.Tag);
            BillNew.omodel.HSecManagerID = ClsPub.isLong(this.txtHSecManagerID.Tag);
            BillNew.omodel.HKeeperID = ClsPub.isLong(this.txtHKeeperID.Tag);
            BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            BillNew.omodel.HExplanation = ClsPub.isStrNull(this.txtHExplanation.Text);
            BillNew.omodel.HInnerBillNo = ClsPub.isStrNull(this.txtHInnerBillNo.Text);
            BillNew.omodel.HLinkMan = ClsPub.isStrNull(this.txtHLinkMan.Text);
            BillNew.omodel.HLinkPhone=ClsPub.isStrNull(this.txtHLinkPhone.Text);
            BillNew.omodel.HSeOrderBillNo = ClsPub.isStrNull(this.txtHSeOrderBillNo.Text);
            BillNew.omodel.HConveyCompID = ClsPub.isLong(this.txtHConveyCompID.Tag);
            BillNew.omodel.HConveyTypeID = ClsPub.isLong(this.txtHConveyTypeID.Tag);
            BillNew.omodel.HConveyMoney = ClsPub.isDoule(this.txtHConveyMoney.Text);
            // The red/blue flag is stored on the header and is also applied to the sign of each
            // row below.
            BillNew.omodel.HRedBlueFlag = redblue.Checked;

            //---------------------------------------保存 表体默认行列数默认行93
            BillNew.DetailColl = new List<ClsKf_SellOutBillSub>();
            // Walks every grid row by index and skips any row whose material ID converts to 0.
            for (int i = 0; i <= grdMain.RowCount - 1; i++)//初始化表体
            {
                if (ClsPub.isLong(grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0)
                {
                    Detail = new ClsKf_SellOutBillSub();
                    // HEntryID is the grid position plus one, so skipped rows leave gaps. For
                    // example, material in rows 0 and 2 only gives entries 1 and 3.
                    Detail.HEntryID = i + 1;

                    Detail.HRemark = ClsPub.isStrNull(grdMain.Rows[i].Cells[HRemarkCol].Value);
                    Detail.HSourceInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    Detail.HSourceEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    Detail.HSourceBillType=ClsPub.isStrNull(grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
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
                    // Unit, quantity and warehouse are checked as each row is read, and the row is
                    // reported as i + 1. The first failing row ends the save with BillNew only
                    // partly filled, and neither AddBill nor ModifyBill is called.
                    if (Detail.HUnitID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，计量单位没有选择");
                        return false;
                    }
                    Detail.HQtyMust = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    Detail.HQty = ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value);
                    // The grid quantity must be entered as a positive number. Zero or a negative
                    // value, such as an untouched 0, is rejected in both red and normal mode.
                    if (Detail.HQty <= 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    // For a red bill the sign is applied here, not in the grid. A row with
                    // quantity 5 and amount 120 is stored as -5 and -120, while the price, sale
                    // price and cost fields keep the grid's sign.
                    if (redblue.Checked)
                    {
                        Detail.HQty = -Detail.HQty;
                        Detail.HMoney = -ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }
                    else
                    {
                        Detail.HQty = Detail.HQty;
                        Detail.HMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HMoneyCol].Value);
                    }

                    Detail.HPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HPriceCol].Value);
                    Detail.HSalePrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HSalePriceCol].Value);
                    Detail.HCostPrice = ClsPub.isDoule(grdMain.Rows[i].Cells[HCostPriceCol].Value);
                    Detail.HCostMoney = ClsPub.isDoule(grdMain.Rows[i].Cells[HCostMoneyCol].Value);

                    Detail.HWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value);
                    Detail.HSCWHID = 0;
                    Detail.HSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value);
                    Detail.HSCSPID = ClsPub.isLong(grdMain.Rows[i].Cells[HSCSPIDCol].Value);
                    Detail.HSPGroupID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                    Detail.HBatchNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    // The warehouse check runs after the location and batch fields are read but
                    // before the row is added, so a row without a warehouse still stops the save.
                    if (Detail.HWHID == 0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull(i + 1) + "行，仓库没有选择");
                        return false;
                    }
                    Detail.HEngineNum = ClsPub.isStrNull(grdMain.Rows[i].Cells[HEngineNumCol].Value);
                    Detail.HUnderPanNum = ClsPub.isStrNull(grdMain.Rows[i].Cells[HUnderPanNumCol].Value);
                    Detail.HLeaveFactCard = ClsPub.isStrNull(grdMain.Rows[i].Cells[HLeaveFactCardCol].Value);

                    Detail.HPOOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderInterIDCol].Value);
                    Detail.HPOOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HPOOrderEntryIDCol].Value);
                    Detail.HPOOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HPOOrderBillNoCol].Value);
                    Detail.HSeOrderInterID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderInterIDCol].Value);
                    Detail.HSeOrderEntryID = ClsPub.isLong(grdMain.Rows[i].Cells[HSeOrderEntryIDCol].Value);
                    Detail.HSeOrderBillNo = ClsPub.isStrNull(grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value);

                    // Only rows that passed every check reach DetailColl, in grid order.
                    BillNew.DetailColl.Add(Detail);
                }
            }

            //------------保存前核实是否存在
            bool bBillSave;
            // Add calls AddBill, while Edit and ExtEdit call ModifyBill with the HInterID copied
            // from BillOld above. On failure, the reason comes back through ClsPub.sExeReturnInfo
            // and is shown in the message below.
            if (BillStatus == ClsPub.Enum_BillStatus.Bill_Add)
            {
                bBillSave = BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bBillSave = BillNew.ModifyBill(BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }

            if (bBillSave)
            {
                // BillChange is set after every successful save. For Add, BillOld takes the
                // HInterID that BillNew holds after AddBill, before Sub_ShowBill runs; Edit
                // reloads directly. ExtEdit keeps its status and skips the reload, and since
                // Sub_OperStatus has no case for it the controls stay as they were.
                BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + txtHBillNo.Text.Trim(), "提示");
                if (BillStatus == ClsPub.Enum_BillStatus.Bill_Add)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Bill_Browse;
                    this.BillOld.omodel.HInterID = this.BillNew.omodel.HInterID;
                    Sub_ShowBill();
                }
                else if (BillStatus == ClsPub.Enum_BillStatus.Bill_Edit)
                {
                    BillStatus = ClsPub.Enum_BillStatus.Bill_Browse;
                    Sub_ShowBill();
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
        /// Sets up grdMain in order: the column count is set first, then initGridFst runs with the
        /// key this.Name. Captions come next, then the hidden helper columns, then the editable and
        /// summed column lists for oSumGrid, then red or normal formatting, and last the source
        /// bill type list.
        /// </summary>
        private void initGrid()
        {
            grdMain.ColumnCount = 61;
            DBUtility.Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HSubjoinCol].HeaderText = "附加属性";
            grdMain.Columns[HColorCol].HeaderText = "颜色";
            // These three columns get an empty caption and are also hidden further down.
            grdMain.Columns[HEngineNumCol].HeaderText = "";
            grdMain.Columns[HUnderPanNumCol].HeaderText = "";
            grdMain.Columns[HLeaveFactCardCol].HeaderText = "";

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

            grdMain.Columns[HSalePriceCol].HeaderText = "标准销售价格";
            grdMain.Columns[HCostPriceCol].HeaderText = "成本单价";
            grdMain.Columns[HCostMoneyCol].HeaderText = "成本金额";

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

            //不可视
            grdMain.Columns[HTagCol].Visible = false;//内码
            // Hidden columns still carry data. Sub_SaveBill reads hidden ID columns such as
            // HMaterIDCol, HUnitIDCol, HWHIDCol, HSPIDCol and the source and order link columns.
            grdMain.Columns[HEntryIDCol].Visible = false;
            grdMain.Columns[HMaterIDCol].Visible = false;//物料ID
            grdMain.Columns[HSPIDCol].Visible = false;//仓位
            grdMain.Columns[HSCSPIDCol].Visible = false;//调出仓位
            grdMain.Columns[HSPGroupIDCol].Visible = false;//仓位组
            grdMain.Columns[HCostPriceCol].Visible = false;//成本单价
            grdMain.Columns[HCostMoneyCol].Visible = false;//成本金额
            grdMain.Columns[HSCSPNumberCol].Visible = false;//调出仓位代码
            grdMain.Columns[HSCSPNameCol].Visible = false;//调出仓位名称
            grdMain.Columns[HSPGroupNumberCol].Visible = false;//仓位组代码
            grdMain.Columns[HSPGroupNameCol].Visible = false;//仓位组名称
            grdMain.Columns[HBatchNoCol].Visible = false;//批次
            grdMain.Columns[HSubjoinCol].Visible = false;//附加属性
            grdMain.Columns[HEngineNumCol].Visible = false;
            grdMain.Columns[HUnderPanNumCol].Visible = false;
            grdMain.Columns[HLeaveFactCardCol].Visible = false;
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
            grdMain.Columns[HSPNumberCol].Visible = false;
            grdMain.Columns[HSPNameCol].Visible = false;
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

            //---------------------------------格式化表格
            //  新的编辑状态----------
            string sCol = "";
            // Builds a comma-separated text of 16 column indexes with 15 separators, which is why
            // the array holds 31 strings. Adding a column means adding two entries and raising the
            // size, because C# rejects an initializer whose count differs from the stated length.
            // For example, HQtyCol 10 and HMaterNumberCol 2 would start the text "10,2,".
            sCol = string.Concat(new string[31] { 
            Convert.ToString(HQtyCol), ",",
            Convert.ToString(HMaterNumberCol), ",",
            Convert.ToString(HPropertyNumberCol), ",",
            Convert.ToString(HSecUnitNumberCol), ",",
            Convert.ToString(HSecUnitRateCol), ",",
            Convert.ToString(HUnitNumberCol), ",",
            Convert.ToString(HEngineNumCol), ",",
            Convert.ToString(HUnderPanNumCol), ",",
            Convert.ToString(HLeaveFactCardCol), ",",
            Convert.ToString(HPriceCol), ",",
            Convert.ToString(HMoneyCol), ",",
            Convert.ToString(HWHNumberCol), ",",
            Convert.ToString(HSPNumberCol), ",",
            Convert.ToString(HSCSPNumberCol), ",",
            Convert.ToString(HSPGroupNumberCol), ",",
            Convert.ToString(HRemarkCol)});

            string scolF = "";
            // Same pattern for three columns, quantity, required quantity and money, with two
            // separators for 5 strings. Both lists then go to initGridLast together with oSumGrid.
            scolF = string.Concat(new string[5] { 
            Convert.ToString(HQtyCol), ",",
            Convert.ToString(HQtyMustCol), ",",
            Convert.ToString(HMoneyCol)});

            DBUtility.Xt_BaseBillFun.initGridLast(sCol, scolF, oSumGrid);
            // The formatting depends on redblue.Checked at the moment initGrid runs.
            if (redblue.Checked)
            {
                oSumGrid.SetGridRedMain();//格式化表格
            }
            else
            {
                oSumGrid.SetGridMain();
            }

            // GetBillSource fills cmbSourceBillType for ModName and the red/blue mode. Setting
            // SelectedIndex to 0 needs at least one item, or WinForms throws
            // ArgumentOutOfRangeException.
            BLL.ClsPub_BLL.GetBillSource(ModName, redblue.Checked, cmbSourceBillType);
            cmbSourceBillType.SelectedIndex = 0;//源单类型默认为无源单
        }

        /// <summary>
        /// Sets up grdSub as read-only with 16 columns. It uses this.Name + "1" for initGridFst, a
        /// key distinct from grdMain's, then sets captions and hides the ID and source columns.
        /// oSumGrid_Sub is configured with an empty first list and the single value "7" as the
        /// second.
        /// </summary>
        private void initGrid_Sub()
        {
            grdSub.ColumnCount = 16;
            DBUtility.Xt_BaseBillFun.initGridFst(grdSub, this.Name + "1");
            grdSub.ReadOnly = true;
            grdSub.Columns[SecHMaterNumberCol].HeaderText = "物料代码";
            grdSub.Columns[SecHMaterNameCol].HeaderText = "物料名称";
            grdSub.Columns[SecHMaterModelCol].HeaderText = "规格型号";
            grdSub.Columns[SecHBarCodeCol].HeaderText = "条码";
            grdSub.Columns[SecHQtyCol].HeaderText = "数量";
            grdSub.Columns[SecHWhNumberCol].HeaderText = "仓库代码";
            grdSub.Columns[SecHWhNameCol].HeaderText = "仓库名称";
            grdSub.Columns[SecHItemIDCol].HeaderText = "";

            grdSub.Columns[SecHSnoCol].HeaderText = "序号";
            grdSub.Columns[SecHSourceInterIDCol].HeaderText = "源单主内码";
            grdSub.Columns[SecHSourceBillNoCol].HeaderText = "源单单号";
            grdSub.Columns[SecHSourceEntryIDCol].HeaderText = "源单子内码";
            grdSub.Columns[SecHSourceBillTypeCol].HeaderText = "源单类型";

            //不可视
            grdSub.Columns[SecHTagCol].Visible = false;//内码
            grdSub.Columns[SecHMaterIDCol].Visible = false;//物料ID
            grdSub.Columns[SecHWhIDCol].Visible = false;
            grdSub.Columns[SecHSourceInterIDCol].Visible = false;
            grdSub.Columns[SecHSourceEntryIDCol].Visible = false;
            grdSub.Columns[SecHSourceBillNoCol].Visible = false;
            grdSub.Columns[SecHSourceBillTypeCol].Visible = false;
            //---------------------------------格式化表格
            //  新的编辑状态----------
            string sColF = "";//分割列+汇总列
            string sCol = "";
            short sCols;

            sCol = "";//分割列
            // A single value needs no separators, so ToString on the short gives the whole second
            // list text, "7".
            sCols = 7;
            sColF = sCols.ToString();

            DBUtility.Xt_BaseBillFun.initGridLast(sCol, sColF, oSumGrid_Sub);
        }

        /// <summary>
        /// Recalculates one row through ClsPub_BLL.Sub_RowCount. It passes the column that
        /// triggered the recalculation along with the quantity, price and money columns of grdMain.
        /// </summary>
        public void Sub_RowCount(int sRow, int sCol)
        {
            if (IsNullRow(sRow)) return;
            // Empty rows are skipped before the calculation.
            BLL.ClsPub_BLL.Sub_RowCount(grdMain, sRow, sCol, HQtyCol, HPriceCol, HMoneyCol);
        }

        /// <summary>
        /// Recalculates every row that IsNullRow does not flag, passing HQtyCol as the triggering
        /// column for each.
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
        /// Returns false for the material number and unit name columns and leaves
        /// oSumGrid.EditStatus untouched for them. For every other column it sets EditStatus to
        /// false and returns true.
        /// </summary>
        public bool CheckGridCell(Cell oCell)//对编辑表格对物料代码，物料内码进行检测
        {
            int nRow = oCell.Row;
            int nCol = oCell.Col;
            if (nCol == HMaterNumberCol)
            {
                return false;
            }
            else if (nCol == HUnitNameCol)
            {
                return false;
            }
            else
            {
                oSumGrid.EditStatus = false;//单元格编辑无效
            }
            return true;
        }

        /// <summary>
        /// Returns true for any row index.
        /// </summary>
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int n = 0;
            return true;
        }
    }
}
