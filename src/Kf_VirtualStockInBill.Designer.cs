namespace WarM
{
    using BLL;
    using DAL;
    using DBUtility;
    using Model;
    using Pub_Class;
    using SQLHelper;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Kf_VirtualStockInBill : Form
    {
        private void AddRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.AddRow(this.oSumGrid);
        }

        public bool CheckGridCell(Cell oCell)
        {
            if (oCell.Col == HMaterNumberCol)
            {
                return false;
            }
            if (oCell.Col == HUnitNameCol)
            {
                return false;
            }
            this.oSumGrid.EditStatus = false;
            return true;
        }

        private bool CheckGridRow(int Row)
        {
            return true;
        }

        private void cmdHCusID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByCus(this.txtHCusID);
        }

        private void cmdHEmpID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(this.txtHEmpID);
        }

        private void cmdHKeeperID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(this.txtHKeeperID);
        }

        private void cmdHManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(this.txtHManagerID);
        }

        private void cmdHSecManagerID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByEmp(this.txtHSecManagerID);
        }

        private void cmdHSupID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextBySupplier(this.txtHSupID);
        }

        private void cmdHDeptID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByDept(this.txtHDeptID);
        }

        private void cmdHVirtualStockClassID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByVirtualStockClass(this.txtHVirtualStockClassID);
        }

        private void cmdHWHID_Click(object sender, EventArgs e)
        {
            ClsBaseSelect.SetTextByWarehouse(this.txtHWHID);
            ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, HMaterIDCol, HWHIDCol, HWHNameCol, HWHNumberCol);
        }

        private void DelRow_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DelRow(this.oSumGrid);
        }

        private void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            this.Sub_GridKey(e.KeyValue, this.grdMain.CurrentRow.Index, this.grdMain.CurrentCell.ColumnIndex, this.EditingControl);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FillSelectData(List<BillSelect> oList)
        {
            DataSet ds;
            ClsCN oCn = new ClsCN();
            this.oSumGrid.Changelock = true;
            this.initGrid();
            this.initGrid_Sub();
            int i = -1;
            foreach (BillSelect oSelect in oList)
            {
                if (oSelect.BillType == "3708")
                {
                    i++;
                    this.grdMain.Rows.Add();
                    Application.DoEvents();
                    ds = oCn.RunProcReturn("select * from h_v_Sc_ICMOSortBillList_Source where hmainid=" + oSelect.BillMainID.ToString() + " and hsubid=" + oSelect.BillSubID.ToString(), "h_v_Sc_ICMOSortBillList_Source");
                    this.Sub_WriteInForm(ds.Tables[0], i);
                    Application.DoEvents();
                }
            }
            this.oSumGrid.Changelock = false;
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        private bool Sub_AllowSave()
        {
            if (ClsPub.isLong(this.txtHDeptID.Tag) == 0L)
            {
                MessageBox.Show("部门没有选择！", "提示");
                this.txtHDeptID.Focus();
                return false;
            }
            if (ClsPub.isLong(this.txtHKeeperID.Tag) == 0L)
            {
                MessageBox.Show("保管员没有选择！", "提示");
                this.txtHKeeperID.Focus();
                return false;
            }
            if (ClsPub.isLong(this.txtHSecManagerID.Tag) == 0L)
            {
                MessageBox.Show("领料员没有选择！", "提示");
                this.txtHSecManagerID.Focus();
                return false;
            }
            if (ClsPub.isStrNull(this.txtHBillNo.Text) == "")
            {
                MessageBox.Show("单据号不能为空！", "提示");
                this.txtHBillNo.Focus();
                return false;
            }
            if (this.BillNew.IsExistBillNo(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text.Trim(), this.BillStatus, this.BillOld.omodel.HInterID))
            {
                MessageBox.Show("单据号重复！不允许保存！", "提示");
                return false;
            }
            bool bHasRow = false;
            for (int i = 0; i < this.grdMain.RowCount; i++)
            {
                if (!this.IsNullRow(i))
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

        public void Sub_ClearBill()
        {
            Xt_BaseBillFun.Sub_ClearBill(this.gbUp);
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
            this.initGrid();
            this.initGrid_Sub();
        }

        //显示单据
        public void Sub_ShowBill()
        {
            DAL.ClsGy_Warehouse_View oWh = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Employee_View oEmp = new DAL.ClsGy_Employee_View();
            DAL.ClsGy_Department_View oDept = new DAL.ClsGy_Department_View();
            DAL.ClsGy_Customer_View oCus = new DAL.ClsGy_Customer_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            DAL.ClsGy_Unit_View oUnit = new DAL.ClsGy_Unit_View();
            DAL.ClsGy_StockPlace_View oSP = new DAL.ClsGy_StockPlace_View();
            DAL.ClsGy_StockPlaceGroup_View oSPGroup = new DAL.ClsGy_StockPlaceGroup_View();
            if (BillOld.ShowBill(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            Sub_ClearBill();
            //表头
            txtHBillNo.Text = BillOld.omodel.HBillNo;
            dtpHDate.Value = BillOld.omodel.HDate;
            txtHRemark.Text = BillOld.omodel.HRemark;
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
            if (oCus.GetInfoByID(BillOld.omodel.HCusID) == true)
            {
                txtHCusID.Text = oCus.omodel.HName;
                txtHCusID.Tag = oCus.omodel.HItemID.ToString();
            }
            else
            {
                txtHCusID.Text = "";
            }
            //供应商、虚仓类别没有按内码取名称的视图类，只还原内码
            txtHSupID.Tag = BillOld.omodel.HSupID.ToString();
            txtHVirtualStockClassID.Tag = BillOld.omodel.HVirtualStockClassID.ToString();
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
            foreach (ClsKf_VirtualStockInBillSub oSub in BillOld.DetailColl)
            {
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
                grdMain.Rows[i].Cells[HDateCol].Value = oSub.HDate.ToString("yyyy-MM-dd");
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
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
            Sub_OperStatus();
        }

        //显示条码明细
        public void Sub_ShowBill_Sub()
        {
            DAL.ClsGy_Warehouse_View oWH = new DAL.ClsGy_Warehouse_View();
            DAL.ClsGy_Material_View oMater = new DAL.ClsGy_Material_View();
            int i;
            if (BillOld.ShowBill_Scheme(BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo) == false)
            {
                MessageBox.Show(ClsPub.sExeReturnInfo, "提示");
                return;
            }
            initGrid_Sub();
            i = 0;
            foreach (ClsKf_VirtualStockInBillScheme oSubModel in BillOld.DetailSubColl)
            {
                if (i >= grdSub.RowCount - 1) grdSub.Rows.Add();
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
                if (oWH.GetInfoByID(oSubModel.HWhID) == true)
                {
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = oWH.omodel.HNumber;
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = oWH.omodel.HName;
                }
                else
                {
                    grdSub.Rows[i].Cells[SecHWhNumberCol].Value = "";
                    grdSub.Rows[i].Cells[SecHWhNameCol].Value = "";
                }
                grdSub.Rows[i].Cells[SecHBarCodeCol].Value = oSubModel.HBarCode;
                grdSub.Rows[i].Cells[SecHQtyCol].Value = oSubModel.HQty.ToString();
                i = i + 1;
            }
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid_Sub);
        }

        private void Sub_ControlLocation()
        {
        }

        private void Sub_EditBill()
        {
            string strInfo = "";
            if (this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref strInfo))
            {
                if (this.BillOld.omodel.HChecker != "")
                {
                    MessageBox.Show("此单据已经被审核，不允许修改", "提示");
                }
                else if (this.BillOld.omodel.HBillStatus > 1)
                {
                    MessageBox.Show("此单据处于不可编辑状态，不允许修改", "提示");
                }
                else if (!Xt_BaseBillFun.Fun_AllowEditBill(this.BillOld, ref strInfo))
                {
                    MessageBox.Show(strInfo + "，不允许修改", "提示");
                }
                else
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Modify;
                    this.Sub_OperStatus();
                    this.txtHUpDater.Text = ClsPub.CurUserName;
                    this.txtHBillNo.Enabled = false;
                }
            }
            else
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
        }

        private bool Sub_SaveBill()
        {
            bool bResult;
            this.BillNew = new DAL.ClsKf_VirtualStockInBill();
            this.lblCaption.Focus();
            if (!this.Sub_AllowSave())
            {
                return false;
            }
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Modify)
            {
                this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Row_Modify)
            {
                this.BillNew.omodel.HInterID = this.BillOld.omodel.HInterID;
            }
            string strInfo = "";
            int iYear = 0;
            int iPeriod = 0;
            if (!Xt_BaseBillFun.Fun_AllowYearPeriod(this.dtpHDate.Value, ref iYear, ref iPeriod, ref strInfo))
            {
                MessageBox.Show(strInfo, "提示");
                return false;
            }
            this.BillNew.omodel.HYear = iYear;
            this.BillNew.omodel.HPeriod = iPeriod;
            this.BillNew.omodel.HBillNo = this.txtHBillNo.Text.Trim();
            this.BillNew.omodel.HDate = this.dtpHDate.Value;
            this.BillNew.omodel.HRemark = this.txtHRemark.Text.Trim();
            this.BillNew.omodel.HSupID = ClsPub.isLong(this.txtHSupID.Tag);
            this.BillNew.omodel.HWHID = ClsPub.isLong(this.txtHWHID.Tag);
            this.BillNew.omodel.HEmpID = ClsPub.isLong(this.txtHEmpID.Tag);
            this.BillNew.omodel.HManagerID = ClsPub.isLong(this.txtHManagerID.Tag);
            this.BillNew.omodel.HSecManagerID = ClsPub.isLong(this.txtHSecManagerID.Tag);
            this.BillNew.omodel.HKeeperID = ClsPub.isLong(this.txtHKeeperID.Tag);
            this.BillNew.omodel.HDeptID = ClsPub.isLong(this.txtHDeptID.Tag);
            this.BillNew.omodel.HVirtualStockClassID = ClsPub.isLong(this.txtHVirtualStockClassID.Tag);
            this.BillNew.omodel.HCusID = ClsPub.isLong(this.txtHCusID.Tag);
            this.BillNew.DetailColl = new List<ClsKf_VirtualStockInBillSub>();
            for (int i = 0; i <= (this.grdMain.RowCount - 1); i++)
            {
                if (ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value) != 0L)
                {
                    ClsKf_VirtualStockInBillSub oSub = new ClsKf_VirtualStockInBillSub();
                    oSub.HEntryID = i + 1;
                    oSub.HRemark = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HRemarkCol].Value);
                    oSub.HSourceInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oSub.HSourceEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oSub.HSourceBillType = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillTypeCol].Value);
                    oSub.HSourceBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    oSub.HRelationQty = ClsPub.isLong(this.grdMain.Rows[i].Cells[HRelationQtyCol].Value);
                    oSub.HRelationMoney = ClsPub.isLong(this.grdMain.Rows[i].Cells[HRelationMoneyCol].Value);
                    oSub.HCloseMan = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HCloseManCol].Value);
                    oSub.HEntryCloseDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HEntryCloseDateCol].Value);
                    oSub.HCloseType = ClsPub.isBool(this.grdMain.Rows[i].Cells[HCloseTypeCol].Value);
                    oSub.HMaterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HMaterIDCol].Value);
                    oSub.HUnitID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HUnitIDCol].Value);
                    if (oSub.HUnitID == 0L)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull((i + 1)) + "行，计量单位没有选择");
                        return false;
                    }
                    oSub.HQtyMust = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyMustCol].Value);
                    oSub.HQty = ClsPub.isDoule(this.grdMain.Rows[i].Cells[HQtyCol].Value);
                    if (oSub.HQty <= 0.0)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull((i + 1)) + "行，实收数量不能为0或者小于0");
                        return false;
                    }
                    oSub.HWHID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HWHIDCol].Value);
                    if (oSub.HWHID == 0L)
                    {
                        MessageBox.Show("第" + ClsPub.isStrNull((i + 1)) + "行，仓库没有选择");
                        return false;
                    }
                    oSub.HSPID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSPIDCol].Value);
                    oSub.HDate = ClsPub.isDate(this.grdMain.Rows[i].Cells[HDateCol].Value);
                    oSub.HSPGroupID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSPGroupIDCol].Value);
                    oSub.HBatchNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HBatchNoCol].Value);
                    oSub.HSourceInterID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value);
                    oSub.HSourceEntryID = ClsPub.isLong(this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value);
                    oSub.HSourceBillNo = ClsPub.isStrNull(this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value);
                    this.BillNew.DetailColl.Add(oSub);
                }
            }
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
            {
                bResult = this.BillNew.AddBill(ref ClsPub.sExeReturnInfo);
            }
            else
            {
                bResult = this.BillNew.ModifyBill(this.BillNew.omodel.HInterID, ref ClsPub.sExeReturnInfo);
            }
            if (bResult)
            {
                this.BillChange = true;
                MessageBox.Show("单据存盘完毕!单据号:" + this.txtHBillNo.Text.Trim(), "提示");
                if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    this.BillOld.omodel.HInterID = this.BillNew.omodel.HInterID;
                    this.Sub_ShowBill();
                }
                else if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Modify)
                {
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    this.Sub_ShowBill();
                }
                this.Sub_OperStatus();
                return true;
            }
            MessageBox.Show("保存失败!原因:" + ClsPub.sExeReturnInfo, "提示");
            return false;
        }

        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, DataGridViewTextBoxEditingControl oEdit)
        {
            if (this.grdStatus)
            {
                this.oSumGrid.EditStatus = true;
                switch (sKeyCode)
                {
                    case (int)Keys.F7:
                        switch (sCol)
                        {
                            case HMaterNumberCol:
                                DAL.ClsGy_Material_View oMaterView = new DAL.ClsGy_Material_View();
                                oMaterView.WherePart = oEdit.Text;
                                if (oMaterView.RefreshViewMul())
                                {
                                    int index = 0;
                                    foreach (ClsGy_Material_Model model in oMaterView.omodelList)
                                    {
                                        if (oMaterView.GetInfoByID(model.HItemID))
                                        {
                                            if ((sRow + index) > (this.grdMain.Rows.Count - 10))
                                            {
                                                this.grdMain.Rows.Add();
                                            }
                                            this.grdMain.Rows[sRow + index].Cells[HMaterIDCol].Value = oMaterView.omodel.HItemID.ToString();
                                            this.grdMain.Rows[sRow + index].Cells[HMaterNumberCol].Value = oMaterView.omodel.HNumber.ToString();
                                            this.grdMain.Rows[sRow + index].Cells[HMaterNameCol].Value = oMaterView.omodel.HName.ToString();
                                            this.grdMain.Rows[sRow + index].Cells[HMaterModelCol].Value = oMaterView.omodel.HModel.ToString();
                                            DAL.ClsGy_Unit_View oUnitView = new DAL.ClsGy_Unit_View();
                                            if (oUnitView.GetInfoByID(oMaterView.omodel.HUnitID))
                                            {
                                                this.grdMain.Rows[sRow + index].Cells[HUnitIDCol].Value = oUnitView.omodel.HItemID;
                                                this.grdMain.Rows[sRow + index].Cells[HUnitNameCol].Value = oUnitView.omodel.HName;
                                                this.grdMain.Rows[sRow + index].Cells[HUnitNumberCol].Value = oUnitView.omodel.HNumber;
                                            }
                                            this.grdMain.Rows[sRow + index].Cells[HQtyCol].Value = 1;
                                            ClsPub_BLL.SetGridWarehouse(ClsPub.isLong(this.txtHWHID.Tag), this.grdMain, HMaterIDCol, sRow + index, HWHIDCol, HWHNameCol, HWHNumberCol);
                                        }
                                        index++;
                                    }
                                }
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HMaterNumberCol].Value);
                                break;

                            case HUnitNumberCol:
                                ClsBaseSelect.SetGridByUnit(this.grdMain, sRow, HUnitIDCol, HUnitNumberCol, HUnitNameCol);
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HUnitNumberCol].Value);
                                break;

                            case HWHNumberCol:
                                ClsBaseSelect.SetGridByWareHouse(this.grdMain, sRow, HWHIDCol, HWHNumberCol, HWHNameCol);
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HWHNumberCol].Value);
                                break;

                            case HSPNumberCol:
                                oEdit.Text = ClsPub.isStrNull(this.grdMain.Rows[sRow].Cells[HSPNumberCol].Value);
                                break;

                            case HSPGroupNumberCol:
                                {
                                    DAL.ClsGy_StockPlaceGroup_View oSPGroupView = new DAL.ClsGy_StockPlaceGroup_View();
                                    oSPGroupView.WherePart = "";
                                    if (oSPGroupView.RefreshView())
                                    {
                                        this.grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = oSPGroupView.oModel.HItemID.ToString();
                                        this.grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = oSPGroupView.oModel.HNumber;
                                        this.grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = oSPGroupView.oModel.HName;
                                        this.EditingControl.Text = oSPGroupView.oModel.HNumber;
                                    }
                                    else
                                    {
                                        this.grdMain.Rows[sRow].Cells[HSPGroupIDCol].Value = 0;
                                        this.grdMain.Rows[sRow].Cells[HSPGroupNumberCol].Value = "";
                                        this.grdMain.Rows[sRow].Cells[HSPGroupNameCol].Value = "";
                                    }
                                    break;
                                }
                        }
                        break;
                }
            }
        }

        public void Sub_OperStatus()
        {
            switch (this.BillStatus)
            {
                case Pub_Class.ClsPub.Enum_BillStatus.Browse:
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
                    if (this.txtHChecker.Text.Trim() == "")
                    {
                        this.sh.Enabled = true;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = true;
                        this.sc.Enabled = true;
                        this.pic1.Visible = false;
                        this.pic1.Image = null;
                    }
                    else if ((this.txtHCloseMan.Text.Trim() == "") && (this.txtHChecker.Text.Trim() != ""))
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = true;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Checked.jpg");
                    }
                    else
                    {
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Closed.jpg");
                    }
                    if (this.txtHDeleteMan.Text.Trim() != "")
                    {
                        this.xg.Enabled = false;
                        this.sc.Enabled = false;
                        this.AddRow.Enabled = false;
                        this.DelRow.Enabled = false;
                        this.bc.Enabled = false;
                        this.fq.Enabled = false;
                        this.sh.Enabled = false;
                        this.qsh.Enabled = false;
                        this.pic1.Visible = true;
                        this.pic1.Image = Image.FromFile(ClsPub.AppPath + "/Pic/Deleted.jpg");
                    }
                    this.Sub_LrtextStatus(false);
                    this.grdStatus = false;
                    return;

                case Pub_Class.ClsPub.Enum_BillStatus.Add:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.redblue.Enabled = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    return;

                case Pub_Class.ClsPub.Enum_BillStatus.Modify:
                    this.yl.Enabled = false;
                    this.xz.Enabled = false;
                    this.xg.Enabled = false;
                    this.sc.Enabled = false;
                    this.AddRow.Enabled = true;
                    this.DelRow.Enabled = true;
                    this.bc.Enabled = true;
                    this.fq.Enabled = true;
                    this.sh.Enabled = false;
                    this.qsh.Enabled = false;
                    this.sz.Enabled = false;
                    this.syz.Enabled = false;
                    this.xyz.Enabled = false;
                    this.mz.Enabled = false;
                    this.tc.Enabled = true;
                    this.Sub_LrtextStatus(true);
                    this.grdStatus = true;
                    this.redblue.Enabled = true;
                    this.pic1.Visible = false;
                    this.pic1.Image = null;
                    return;
            }
        }

        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            this.txtHDeptID.Tag = oTable.Rows[0]["HDeptID"].ToString();
            this.txtHDeptID.Text = oTable.Rows[0]["部门名称"].ToString();
            this.grdMain.Rows[i].Cells[HTagCol].Value = "*";
            this.grdMain.Rows[i].Cells[HMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            this.grdMain.Rows[i].Cells[HMaterNumberCol].Value = oTable.Rows[0]["产品代码"].ToString();
            this.grdMain.Rows[i].Cells[HMaterNameCol].Value = oTable.Rows[0]["产品名称"].ToString();
            this.grdMain.Rows[i].Cells[HMaterModelCol].Value = oTable.Rows[0]["产品规格"].ToString();
            this.grdMain.Rows[i].Cells[HUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            this.grdMain.Rows[i].Cells[HUnitNumberCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            this.grdMain.Rows[i].Cells[HUnitNameCol].Value = oTable.Rows[0]["计量单位名称"].ToString();
            this.grdMain.Rows[i].Cells[HQtyMustCol].Value = ClsPub.isDoule(oTable.Rows[0]["应收数量"]);
            this.grdMain.Rows[i].Cells[HQtyCol].Value = ClsPub.isDoule(oTable.Rows[0]["实收数量"]);
            this.grdMain.Rows[i].Cells[HWHIDCol].Value = oTable.Rows[0]["HWHID"].ToString();
            this.grdMain.Rows[i].Cells[HWHNumberCol].Value = oTable.Rows[0]["收料仓库代码"].ToString();
            this.grdMain.Rows[i].Cells[HWHNameCol].Value = oTable.Rows[0]["收料仓库名称"].ToString();
            this.grdMain.Rows[i].Cells[HSPIDCol].Value = oTable.Rows[0]["HSPID"].ToString();
            this.grdMain.Rows[i].Cells[HSPNumberCol].Value = oTable.Rows[0]["仓位代码"].ToString();
            this.grdMain.Rows[i].Cells[HSPNameCol].Value = oTable.Rows[0]["仓位名称"].ToString();
            this.grdMain.Rows[i].Cells[HSPGroupIDCol].Value = oTable.Rows[0]["HSPGroupID"].ToString();
            this.grdMain.Rows[i].Cells[HSPGroupNumberCol].Value = oTable.Rows[0]["仓位组代码"].ToString();
            this.grdMain.Rows[i].Cells[HSPGroupNameCol].Value = oTable.Rows[0]["仓位组名称"].ToString();
            this.grdMain.Rows[i].Cells[HBatchNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["批次"]);
            this.grdMain.Rows[i].Cells[HSourceInterIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单主内码"]);
            this.grdMain.Rows[i].Cells[HSourceEntryIDCol].Value = ClsPub.isLong(oTable.Rows[0]["采购订单子内码"]);
            this.grdMain.Rows[i].Cells[HSourceBillNoCol].Value = ClsPub.isStrNull(oTable.Rows[0]["采购订单号"]);
        }

        private void tm_Click(object sender, EventArgs e)
        {
            this.Sub_ShowBill_Sub();
            this.tabControl1.SelectedIndex = 1;
        }

        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            int columnIndex = this.grdMain.CurrentCell.ColumnIndex;
            if (Xt_BaseBillFun.AllowEdit(this.grdStatus, this.oSumGrid, columnIndex))
            {
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            if (this.EditingControl != null)
            {
                this.EditingControl.KeyDown -= new KeyEventHandler(this.EditingControl_KeyDown);
                this.EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (this.grdStatus)
            {
                Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
                this.CheckGridRow(this.oSumGrid.OldCell.Row);
            }
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if ((this.grdMain.CurrentCell != null) && (e.Control is DataGridViewTextBoxEditingControl))
            {
                this.EditingControl = e.Control as DataGridViewTextBoxEditingControl;
                this.EditingControl.KeyDown += new KeyEventHandler(this.EditingControl_KeyDown);
            }
        }

        private void grdMain_KeyDown(object sender, KeyEventArgs e)
        {
            string sSQL = "";
            string sDlgWhere = "";
            if ((this.grdMain.CurrentRow == null) || (ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value) == 0L))
            {
                return;
            }
            if (e.KeyCode == Keys.F1)
            {
                sSQL = "select top 50 * from  h_v_Kf_POStockInBillList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
                sDlgWhere = "";
                new Gy_ReportQuery { sSQL = sSQL, sDlgWhere = sDlgWhere, ModCaption = "采购入库记录" }.ShowDialog();
            }
            if (e.KeyCode == Keys.F2)
            {
                sSQL = "select top 50 * from  h_v_Kf_SellOutBillList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString() + " order by hmainid desc";
                sDlgWhere = "";
                new Gy_ReportQuery { sSQL = sSQL, sDlgWhere = sDlgWhere, ModCaption = "销售出库记录" }.ShowDialog();
            }
            if (e.KeyCode == Keys.F3)
            {
                sSQL = "exec h_p_Kf_ICStockBillList_F3 ";
                sDlgWhere = ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                new Gy_ReportQuery { sSQL = sSQL, sDlgWhere = sDlgWhere, ModCaption = "出入库记录" }.ShowDialog();
            }
            if (e.KeyCode == Keys.F12)
            {
                sSQL = "select * from  h_v_KF_ICInventoryList where hmaterid=" + ClsPub.isLong(this.grdMain.Rows[this.grdMain.CurrentCell.RowIndex].Cells[HMaterIDCol].Value).ToString();
                sDlgWhere = "";
                new Gy_ReportQuery { sSQL = sSQL, sDlgWhere = sDlgWhere, ModCaption = "及时库存" }.ShowDialog();
            }
        }

        private void grdMain_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.grdMain.CurrentRow != null)
            {
                this.ShowStockQty(this.grdMain.CurrentRow.Index);
            }
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            this.oSumGrid.DisplayCurRow();
        }

        private void Kf_VirtualStockInBill_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
        }

        private void Kf_VirtualStockInBill_Load(object sender, EventArgs e)
        {
            this.oSumGrid.NoCol = HSnoCol;
            this.oSumGrid.ogrdMain = this.grdMain;
            this.oSumGrid.oGridsum = this.grdSum;
            this.oSumGrid_Sub.NoCol = SecHSnoCol;
            this.oSumGrid_Sub.ogrdMain = this.grdSub;
            this.oSumGrid_Sub.oGridsum = this.grdSumSub;
            this.Text = ModCaption;
            this.lblCaption.Text = ModCaption;
        }

        private void Kf_VirtualStockInBill_Paint(object sender, PaintEventArgs e)
        {
            Graphics graphics = this.panel2.CreateGraphics();
            Pen pen = new Pen(Color.Gray);
            pen.Width = 1f;
            graphics.DrawLine(pen, new Point(this.txtHMaker.Left, this.txtHMaker.Top + this.txtHMaker.Height), new Point(this.txtHMaker.Left + this.txtHMaker.Width, this.txtHMaker.Top + this.txtHMaker.Height));
            graphics.DrawLine(pen, new Point(this.txtHMakeDate.Left, this.txtHMakeDate.Top + this.txtHMakeDate.Height), new Point(this.txtHMakeDate.Left + this.txtHMakeDate.Width, this.txtHMakeDate.Top + this.txtHMakeDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHChecker.Left, this.txtHChecker.Top + this.txtHChecker.Height), new Point(this.txtHChecker.Left + this.txtHChecker.Width, this.txtHChecker.Top + this.txtHChecker.Height));
            graphics.DrawLine(pen, new Point(this.txtHCheckDate.Left, this.txtHCheckDate.Top + this.txtHCheckDate.Height), new Point(this.txtHCheckDate.Left + this.txtHCheckDate.Width, this.txtHCheckDate.Top + this.txtHCheckDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHCloseMan.Left, this.txtHCloseMan.Top + this.txtHCloseMan.Height), new Point(this.txtHCloseMan.Left + this.txtHCloseMan.Width, this.txtHCloseMan.Top + this.txtHCloseMan.Height));
            graphics.DrawLine(pen, new Point(this.txtHCloseDate.Left, this.txtHCloseDate.Top + this.txtHCloseDate.Height), new Point(this.txtHCloseDate.Left + this.txtHCloseDate.Width, this.txtHCloseDate.Top + this.txtHCloseDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHDeleteMan.Left, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height), new Point(this.txtHDeleteMan.Left + this.txtHDeleteMan.Width, this.txtHDeleteMan.Top + this.txtHDeleteMan.Height));
            graphics.DrawLine(pen, new Point(this.txtHDeleteDate.Left, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height), new Point(this.txtHDeleteDate.Left + this.txtHDeleteDate.Width, this.txtHDeleteDate.Top + this.txtHDeleteDate.Height));
            graphics.DrawLine(pen, new Point(this.txtHUpDater.Left, this.txtHUpDater.Top + this.txtHUpDater.Height), new Point(this.txtHUpDater.Left + this.txtHUpDater.Width, this.txtHUpDater.Top + this.txtHUpDater.Height));
            graphics.DrawLine(pen, new Point(this.txtHUpDateDate.Left, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height), new Point(this.txtHUpDateDate.Left + this.txtHUpDateDate.Width, this.txtHUpDateDate.Top + this.txtHUpDateDate.Height));
        }

        private void redblue_Click(object sender, EventArgs e)
        {
            if (this.redblue.Checked)
            {
                this.redblue.Checked = false;
            }
            else
            {
                this.redblue.Checked = true;
            }
            this.Sub_ChangeSourceBill();
        }

        private void set_Click(object sender, EventArgs e)
        {
            new Gy_OpenTmp { sBillName = "1235", sBillModel = "虚仓入库单" }.ShowDialog();
        }

        private void Sub_DeleteBill()
        {
            string strInfo = "";
            if (!this.BillOld.ShowBill(this.BillOld.omodel.HInterID, ref strInfo))
            {
                MessageBox.Show("此单据有错误！", "提示");
            }
            else if (this.BillOld.omodel.HChecker != "")
            {
                MessageBox.Show("此单据已经被审核，不允许删除", "提示");
            }
            else if (this.BillOld.omodel.HBillStatus > 1)
            {
                MessageBox.Show("此单据处于不可删除状态，不允许删除", "提示");
            }
            else if (!Xt_BaseBillFun.Fun_AllowDeleteBill(this.BillOld, ref strInfo))
            {
                MessageBox.Show(strInfo + "，不允许删除", "提示");
            }
            else if (MessageBox.Show("确定要删除当前单据？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                if (!this.BillOld.DeleteBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    MessageBox.Show("删除失败,原因:" + ClsPub.sExeReturnInfo, "提示");
                }
                else
                {
                    this.BillChange = true;
                    MessageBox.Show("删除成功", "提示");
                    this.BillOld = new DAL.ClsKf_VirtualStockInBill();
                    this.Sub_Next();
                    if (this.BillOld.omodel.HInterID == 0L)
                    {
                        this.Sub_Prev();
                    }
                    if (this.BillOld.omodel.HInterID == 0L)
                    {
                        this.Sub_ClearBill();
                    }
                    this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
                    this.Sub_OperStatus();
                }
            }
        }

        private void bclk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SaveGrid(this.grdMain, this.Name);
            Xt_BaseBillFun.SaveGrid(this.grdSub, this.Name + "1");
        }

        private void mrlk_Click(object sender, EventArgs e)
        {
            Xt_BaseBillFun.DefaultGridView(this.grdMain, this.Name);
            Xt_BaseBillFun.DefaultGridView(this.grdSub, this.Name + "1");
        }

        private void Sub_AbandonBill()
        {
            if ((this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add) || (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Modify))
            {
                if (MessageBox.Show("单据尚未保存,是否放弃？", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    this.redblue.Checked = false;
                    this.Sub_AddBill();
                }
            }
        }

        private void Sub_First()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            this.BillOld = new DAL.ClsKf_VirtualStockInBill();
            if (this.BillOld.GetFirstBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
            }
        }

        private void Sub_Prev()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (this.BillOld.GetPrevousBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_Next()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            if (this.BillOld.GetNextBill(ref ClsPub.sExeReturnInfo, this.txtHBillNo.Text))
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_Last()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Browse;
            this.BillOld = new DAL.ClsKf_VirtualStockInBill();
            if (this.BillOld.GetLastBill(ref ClsPub.sExeReturnInfo))
            {
                this.Sub_ShowBill();
            }
        }

        private void Sub_CheckBill()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                string strInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowCheckBill(this.BillOld, ref strInfo))
                {
                    MessageBox.Show(strInfo + "，不允许审核", "提示");
                }
                else if (this.BillOld.CheckBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_AbandonCheck()
        {
            if (ClsPub.Security_Log(ModRightNameCheck, 1, true, ClsPub.CurUserName))
            {
                string strInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld.omodel.HChecker, ref strInfo))
                {
                    MessageBox.Show("当前操作员与审核人不一致，不允许反审核！", "提示");
                }
                else if (!Xt_BaseBillFun.Fun_AllowAbandonCheckBill(this.BillOld, ref strInfo))
                {
                    MessageBox.Show(strInfo + "，不允许反审核", "提示");
                }
                else if (this.BillOld.AbandonCheck(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("反审核失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_CloseBill()
        {
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                string strInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowCloseBill(this.BillOld, ref strInfo))
                {
                    MessageBox.Show(strInfo + "，不允许关闭", "提示");
                }
                else if (this.BillOld.CloseBill(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("关闭失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_Cancel()
        {
            if (ClsPub.Security_Log(ModRightNameClose, 1, true, ClsPub.CurUserName))
            {
                string strInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowCancelBill(this.BillOld, ref strInfo))
                {
                    MessageBox.Show(strInfo + "，不允许恢复", "提示");
                }
                else if (this.BillOld.CancelClose(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("恢复失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_Cancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                string strInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowCancelltionBill(this.BillOld, ref strInfo))
                {
                    MessageBox.Show(strInfo + "，不允许作废", "提示");
                }
                else if (this.BillOld.Cancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void Sub_AbandonCancelltion()
        {
            if (ClsPub.Security_Log(ModRightNameDelete, 1, true, ClsPub.CurUserName))
            {
                string strInfo = "";
                if (!Xt_BaseBillFun.Fun_AllowAbandonCancelltionBill(this.BillOld, ref strInfo))
                {
                    MessageBox.Show(strInfo + "，不允许恢复正常", "提示");
                }
                else if (this.BillOld.AbandonCancelltion(this.BillOld.omodel.HInterID, ref ClsPub.sExeReturnInfo))
                {
                    this.BillChange = true;
                    this.Sub_ShowBill();
                }
                else
                {
                    MessageBox.Show("作废失败!原因:" + ClsPub.sExeReturnInfo, "提示");
                }
            }
        }

        private void xz_Click(object sender, EventArgs e)
        {
            this.redblue.Checked = false;
            this.Sub_AddBill();
        }

        private void xg_Click(object sender, EventArgs e)
        {
            this.Sub_EditBill();
        }

        private void sc_Click(object sender, EventArgs e)
        {
            this.Sub_DeleteBill();
        }

        private void bc_Click(object sender, EventArgs e)
        {
            this.Sub_SaveBill();
        }

        private void fq_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonBill();
        }

        private void sh_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void qsh_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void gb_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void hf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void zf_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void zc_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void sz_Click(object sender, EventArgs e)
        {
            this.Sub_First();
        }

        private void syz_Click(object sender, EventArgs e)
        {
            this.Sub_Prev();
        }

        private void xyz_Click(object sender, EventArgs e)
        {
            this.Sub_Next();
        }

        private void mz_Click(object sender, EventArgs e)
        {
            this.Sub_Last();
        }

        private void tc_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void Sub_LrtextStatus(bool TextEnabled)
        {
            if (TextEnabled)
            {
                this.gbUp.Enabled = true;
                this.grdMain.BackColor = ClsPub.EditColor;
            }
            else
            {
                this.gbUp.Enabled = false;
                this.grdMain.BackColor = ClsPub.ViewColor;
            }
        }

        private void Sub_CopyBill()
        {
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            this.Sub_OperStatus();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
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
            Xt_BaseBillFun.SetDataGrid(this.grdMain, 0, HSourceEntryIDCol, this.grdMain.Rows.Count - 1, HCloseTypeCol, "");
        }

        private void fz_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.Sub_ControlLocation();
            if (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Browse)
            {
                this.Sub_ShowBill();
            }
            else
            {
                this.Sub_AddBill();
                Xt_BaseBillFun.SetSumGrid(this.oSumGrid);
            }
        }

        private void Sub_AddBill()
        {
            this.BillNew = new DAL.ClsKf_VirtualStockInBill();
            this.BillOld = new DAL.ClsKf_VirtualStockInBill();
            this.BillStatus = Pub_Class.ClsPub.Enum_BillStatus.Add;
            this.Sub_OperStatus();
            this.Sub_ClearBill();
            this.txtHBillNo.Text = ClsPub.CreateBillCode(this.BillNew.BillType, ref ClsPub.sExeReturnInfo, false);
            this.txtHBillNo.Enabled = true;
            this.txtHBillNo.Focus();
        }

        private void initGrid()
        {
            this.grdMain.ColumnCount = 33;
            Xt_BaseBillFun.initGridFst(this.grdMain, this.Name);
            this.grdMain.Columns[HMaterNumberCol].HeaderText = "物料代码";
            this.grdMain.Columns[HMaterNameCol].HeaderText = "物料名称";
            this.grdMain.Columns[HMaterModelCol].HeaderText = "规格型号";
            this.grdMain.Columns[HUnitIDCol].HeaderText = "单位ID";
            this.grdMain.Columns[HUnitNumberCol].HeaderText = "单位代码";
            this.grdMain.Columns[HUnitNameCol].HeaderText = "单位名称";
            this.grdMain.Columns[HQtyMustCol].HeaderText = "应收数量";
            this.grdMain.Columns[HQtyCol].HeaderText = "实收数量";
            this.grdMain.Columns[HDateCol].HeaderText = "采购日期";
            this.grdMain.Columns[HWHNumberCol].HeaderText = "仓库代码";
            this.grdMain.Columns[HWHNameCol].HeaderText = "仓库名称";
            this.grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            this.grdMain.Columns[HSPNameCol].HeaderText = "仓位名称";
            this.grdMain.Columns[HSPGroupNumberCol].HeaderText = "仓位组代码";
            this.grdMain.Columns[HSPGroupNameCol].HeaderText = "仓位组名称";
            this.grdMain.Columns[HBatchNoCol].HeaderText = "批次";
            this.grdMain.Columns[HSourceInterIDCol].HeaderText = "源单ID";
            this.grdMain.Columns[HSourceEntryIDCol].HeaderText = "源单子ID";
            this.grdMain.Columns[HSourceBillNoCol].HeaderText = "源单单号";
            this.grdMain.Columns[HSnoCol].HeaderText = "序号";
            this.grdMain.Columns[HRemarkCol].HeaderText = "备注";
            this.grdMain.Columns[HSourceBillTypeCol].HeaderText = "源单类型";
            this.grdMain.Columns[HRelationQtyCol].HeaderText = "关联数量";
            this.grdMain.Columns[HRelationMoneyCol].HeaderText = "关联金额";
            this.grdMain.Columns[HCloseManCol].HeaderText = "行关闭人";
            this.grdMain.Columns[HEntryCloseDateCol].HeaderText = "关闭时间";
            this.grdMain.Columns[HCloseTypeCol].HeaderText = "手工关闭";
            this.grdMain.Columns[HTagCol].Visible = false;
            this.grdMain.Columns[HEntryIDCol].Visible = false;
            this.grdMain.Columns[HMaterIDCol].Visible = false;
            this.grdMain.Columns[HSPIDCol].Visible = false;
            this.grdMain.Columns[HSPGroupIDCol].Visible = false;
            this.grdMain.Columns[HSPNumberCol].Visible = false;
            this.grdMain.Columns[HSPNameCol].Visible = false;
            this.grdMain.Columns[HSPGroupNumberCol].Visible = false;
            this.grdMain.Columns[HSPGroupNameCol].Visible = false;
            this.grdMain.Columns[HBatchNoCol].Visible = false;
            this.grdMain.Columns[HUnitIDCol].Visible = false;
            this.grdMain.Columns[HWHIDCol].Visible = false;
            this.grdMain.Columns[HSourceEntryIDCol].Visible = false;
            this.grdMain.Columns[HSourceBillNoCol].Visible = false;
            this.grdMain.Columns[HSourceInterIDCol].Visible = false;
            this.grdMain.Columns[HSourceBillTypeCol].Visible = false;
            this.grdMain.Columns[HRelationQtyCol].Visible = false;
            this.grdMain.Columns[HRelationMoneyCol].Visible = false;
            this.grdMain.Columns[HCloseManCol].Visible = false;
            this.grdMain.Columns[HEntryCloseDateCol].Visible = false;
            this.grdMain.Columns[HCloseTypeCol].Visible = false;
            string sAllowCol = HQtyCol + "," + HMaterNumberCol + "," + HUnitNumberCol + "," + HDateCol + "," + HWHNumberCol + "," + HSPNumberCol + "," + HBatchNoCol + "," + HRemarkCol;
            string sSumCol = HQtyCol + "," + HQtyMustCol;
            Xt_BaseBillFun.initGridLast(sAllowCol, sSumCol, this.oSumGrid);
            if (this.redblue.Checked)
            {
                this.oSumGrid.SetGridRedMain();
            }
            else
            {
                this.oSumGrid.SetGridMain();
            }
        }

        private void initGrid_Sub()
        {
            this.grdSub.ColumnCount = 15;
            Xt_BaseBillFun.initGridFst(this.grdSub, this.Name + "1");
            this.grdSub.ReadOnly = true;
            this.grdSub.Columns[SecHMaterNumberCol].HeaderText = "物料代码";
            this.grdSub.Columns[SecHMaterNameCol].HeaderText = "物料名称";
            this.grdSub.Columns[SecHMaterModelCol].HeaderText = "规格型号";
            this.grdSub.Columns[SecHBarCodeCol].HeaderText = "条码";
            this.grdSub.Columns[SecHQtyCol].HeaderText = "数量";
            this.grdSub.Columns[SecHWhNumberCol].HeaderText = "仓库代码";
            this.grdSub.Columns[SecHWhNameCol].HeaderText = "仓库名称";
            this.grdSub.Columns[SecHSnoCol].HeaderText = "序号";
            this.grdSub.Columns[SecHSourceInterIDCol].HeaderText = "源单主内码";
            this.grdSub.Columns[SecHSourceBillNoCol].HeaderText = "源单单号";
            this.grdSub.Columns[SecHSourceEntryIDCol].HeaderText = "源单子内码";
            this.grdSub.Columns[SecHSourceBillTypeCol].HeaderText = "源单类型";
            this.grdSub.Columns[SecHTagCol].Visible = false;
            this.grdSub.Columns[SecHMaterIDCol].Visible = false;
            this.grdSub.Columns[SecHWhIDCol].Visible = false;
            this.grdSub.Columns[SecHSourceInterIDCol].Visible = false;
            this.grdSub.Columns[SecHSourceEntryIDCol].Visible = false;
            this.grdSub.Columns[SecHSourceBillNoCol].Visible = false;
            this.grdSub.Columns[SecHSourceBillTypeCol].Visible = false;
            Xt_BaseBillFun.initGridLast("", SecHQtyCol.ToString(), this.oSumGrid_Sub);
        }

        private bool IsNullRow(int Row)
        {
            return Xt_BaseBillFun.IsNullRow(Row, HMaterIDCol, this.grdMain);
        }

        private void yl_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OKTag_OK)
            {
                this.Sub_SetReport(oOpenTmp.sOpenTmp);
                this.Report.PrintPreview(true);
            }
        }

        //加载报表模板，挂上本窗体的报表事件
        private void Sub_SetReport(string sOpenTmp)
        {
            Report = new gregn6Lib.GridppReport();
            Report.LoadFromFile(sOpenTmp);
            Report.FetchRecord += ReportFetchRecordByDataTable;
            Report.BeforePostRecord += ReportBeforePostRecord;
        }

        private void ReportBeforePostRecord()
        {
            this.Report.FieldByName("单据号").AsString = this.txtHBillNo.Text;
            this.Report.FieldByName("日期").AsString = this.dtpHDate.Value.ToString();
            this.Report.FieldByName("表头备注").AsString = this.txtHRemark.Text;
            this.Report.FieldByName("审核人").AsString = this.txtHChecker.Text;
            this.Report.FieldByName("制单人").AsString = this.txtHMaker.Text;
            this.Report.FieldByName("审核日期").AsString = this.txtHCheckDate.Text;
            this.Report.FieldByName("领料人").AsString = this.txtHSecManagerID.Text;
            this.Report.FieldByName("部门").AsString = this.txtHDeptID.Text;
            this.Report.FieldByName("保管员").AsString = this.txtHKeeperID.Text;
            this.Report.FieldByName("仓库").AsString = this.txtHWHID.Text;
            this.Report.FieldByName("主管").AsString = this.txtHManagerID.Text;
        }

        private void ReportFetchRecordByDataTable()
        {
            DataTable oTable = new DataTable();
            BLL.Utility.FillRecordToReport(this.Report, this.grdMain, oTable, 2);
        }

        private void dy_Click(object sender, EventArgs e)
        {
            Gy_OpenTmp oOpenTmp = new Gy_OpenTmp();
            oOpenTmp.sBillName = ModName;
            oOpenTmp.sBillModel = ModCaption;
            oOpenTmp.ShowDialog();
            if (oOpenTmp.OKTag == ClsPub.Enum_OKTag.OKTag_OK)
            {
                this.Sub_SetReport(oOpenTmp.sOpenTmp);
                this.Report.Print(true);
            }
        }

        private void txtHWHID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHWHID);
        }

        private void txtHVirtualStockClassID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHVirtualStockClassID);
        }

        private void txtHEmpID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHEmpID);
        }

        private void txtHManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHManagerID);
        }

        private void txtHCusID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHCusID);
        }

        private void txtHSupID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHSupID);
        }

        private void txtHSecManagerID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHSecManagerID);
        }

        private void txtHKeeperID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHKeeperID);
        }

        private void txtHDeptID_TextChanged(object sender, EventArgs e)
        {
            ClsPub_BLL.Sub_ClearText(this.txtHDeptID);
        }

        private void Sub_ChangeSourceBill()
        {
            if ((this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Add) || (this.BillStatus == Pub_Class.ClsPub.Enum_BillStatus.Modify))
            {
                if (MessageBox.Show("单据尚未保存,确定要更换红蓝字?", "提示", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    if (this.redblue.Checked)
                    {
                        this.redblue.Checked = false;
                    }
                    else
                    {
                        this.redblue.Checked = true;
                    }
                }
                else
                {
                    this.Sub_AddBill();
                }
            }
        }

        private void yc_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide oHide = new Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = this.grdMain;
            oHide.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        private void 反审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCheck();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CloseBill();
        }

        private void 审核ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CheckBill();
        }

        private void 反关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancel();
        }

        private void 作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_Cancelltion();
        }

        private void 撤销作废ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_AbandonCancelltion();
        }

        private void 隐藏列设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Gy_GridView_Hide oHide = new Gy_GridView_Hide();
            oHide.KeyItem = this.Name;
            oHide.oGrd = this.grdMain;
            oHide.ShowDialog();
            ClsPub.HideGridView(this.grdMain, this.Name, ClsPub.AppPath);
        }

        private void 复制单据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Sub_CopyBill();
        }

        private void ShowStockQty(int sRow)
        {
            DAL.ClsGy_Material_View oMaterView = new DAL.ClsGy_Material_View();
            if (ClsPub.isLong(this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value) != 0L)
            {
                string sStockQty = "";
                if (oMaterView.GetStockQty(ClsPub.isLong(this.grdMain.Rows[sRow].Cells[HMaterIDCol].Value), ref sStockQty))
                {
                    this.lblHStockQty.Text = sStockQty;
                }
                else
                {
                    this.lblHStockQty.Text = "";
                }
            }
            else
            {
                this.lblHStockQty.Text = "";
            }
        }

        private void txtHWHID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHWHID, ref x, ref y);
                ClsBaseDownSelect.SetTextByWarehouse(this.txtHWHID, x, y);
            }
        }

        private void txtHDeptID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHDeptID, ref x, ref y);
                ClsBaseDownSelect.SetTextByDepartment(this.txtHDeptID, x, y);
            }
        }

        private void txtHKeeperID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHKeeperID, ref x, ref y);
                ClsBaseDownSelect.SetTextByEmployee(this.txtHKeeperID, x, y);
            }
        }

        private void txtHManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHManagerID, ref x, ref y);
                ClsBaseDownSelect.SetTextByEmployee(this.txtHManagerID, x, y);
            }
        }

        private void txtHSecManagerID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                int x = 0;
                int y = 0;
                ClsPub_BLL.SetXY(this, this.P1, this.gbUp, this.txtHSecManagerID, ref x, ref y);
                ClsBaseDownSelect.SetTextByEmployee(this.txtHSecManagerID, x, y);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            this.enterkey = false;
            if ((keyData == Keys.Return) && this.grdMain.IsCurrentCellInEditMode)
            {
                this.enterkey = true;
                if (this.grdMain.CurrentCell.ColumnIndex != HMaterNumberCol)
                {
                    return true;
                }
                int iHeight = 40;
                int iWidth = 40;
                for (int r = this.grdMain.CurrentCell.RowIndex; r > 0; r--)
                {
                    if (this.grdMain.Rows[r].Displayed)
                    {
                        iHeight += this.grdMain.Rows[r].Height;
                    }
                }
                for (int c = this.grdMain.CurrentCell.ColumnIndex; c > 0; c--)
                {
                    if (this.grdMain.Columns[c].Displayed)
                    {
                        iWidth += this.grdMain.Columns[c].Width;
                    }
                }
                int x = this.Location.X + this.grdMain.Location.X + iWidth;
                int y = this.Location.Y + this.grdMain.Location.Y + iHeight + 35;
                this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value = this.EditingControl.Text;
                string sWhere = ClsPub.isStrNull(this.grdMain.Rows[this.grdMain.CurrentRow.Index].Cells[this.grdMain.CurrentCell.ColumnIndex].Value);
                ClsBaseDownSelect.SetGridByMater(this.grdMain, sWhere, this.grdMain.CurrentRow.Index, HMaterIDCol, x, y);
                int iRow = this.grdMain.CurrentRow.Index;
                if (ClsPub.isLong(this.grdMain.Rows[iRow].Cells[HMaterIDCol].Value) != 0L)
                {
                    DAL.ClsGy_Material_View oMaterView = new DAL.ClsGy_Material_View();
                    DAL.ClsGy_Unit_View oUnitView = new DAL.ClsGy_Unit_View();
                    if (oMaterView.GetInfoByID(ClsPub.isLong(this.grdMain.Rows[iRow].Cells[HMaterIDCol].Value)))
                    {
                        this.grdMain.Rows[iRow].Cells[HMaterNumberCol].Value = oMaterView.omodel.HNumber;
                        this.grdMain.Rows[iRow].Cells[HMaterModelCol].Value = oMaterView.omodel.HModel;
                        this.grdMain.Rows[iRow].Cells[HMaterNameCol].Value = oMaterView.omodel.HName;
                        this.grdMain.Rows[iRow].Cells[HUnitIDCol].Value = oMaterView.omodel.HUnitID.ToString();
                        if (oUnitView.GetInfoByID(oMaterView.omodel.HUnitID))
                        {
                            this.grdMain.Rows[iRow].Cells[HUnitIDCol].Value = oUnitView.omodel.HItemID;
                            this.grdMain.Rows[iRow].Cells[HUnitNameCol].Value = oUnitView.omodel.HName;
                            this.grdMain.Rows[iRow].Cells[HUnitNumberCol].Value = oUnitView.omodel.HNumber;
                        }
                        this.grdMain.Rows[iRow].Cells[HQtyCol].Value = 1;
                        this.EditingControl.Text = this.grdMain.Rows[iRow].Cells[this.grdMain.CurrentCell.ColumnIndex].Value.ToString();
                    }
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Kf_VirtualStockInBill));
            this.Tool = new ToolStrip();
            this.set = new ToolStripButton();
            this.dy = new ToolStripButton();
            this.yl = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.xz = new ToolStripButton();
            this.xg = new ToolStripButton();
            this.sc = new ToolStripButton();
            this.toolStripSeparator8 = new ToolStripSeparator();
            this.AddRow = new ToolStripButton();
            this.DelRow = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.bc = new ToolStripButton();
            this.fq = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.sh = new ToolStripButton();
            this.qsh = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.sz = new ToolStripButton();
            this.syz = new ToolStripButton();
            this.xyz = new ToolStripButton();
            this.mz = new ToolStripButton();
            this.tm = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.redblue = new ToolStripButton();
            this.qt = new ToolStripDropDownButton();
            this.关闭ToolStripMenuItem = new ToolStripMenuItem();
            this.反关闭ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator15 = new ToolStripSeparator();
            this.审核ToolStripMenuItem = new ToolStripMenuItem();
            this.反审核ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator14 = new ToolStripSeparator();
            this.作废ToolStripMenuItem = new ToolStripMenuItem();
            this.撤销作废ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.隐藏列设置ToolStripMenuItem = new ToolStripMenuItem();
            this.复制单据ToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator9 = new ToolStripSeparator();
            this.tc = new ToolStripButton();
            this.toolStripSeparator12 = new ToolStripSeparator();
            this.yc = new ToolStripButton();
            this.toolStripSeparator13 = new ToolStripSeparator();
            this.mrlk = new ToolStripButton();
            this.toolStripSeparator11 = new ToolStripSeparator();
            this.bclk = new ToolStripButton();
            this.toolStripSeparator10 = new ToolStripSeparator();
            this.lblCaption = new Label();
            this.label2 = new Label();
            this.txtHBillNo = new TextBox();
            this.txtHSecManagerID = new TextBox();
            this.label4 = new Label();
            this.P1 = new Panel();
            this.txtHExplanation = new TextBox();
            this.label18 = new Label();
            this.pic1 = new PictureBox();
            this.gbUp = new GroupBox();
            this.txtHEmpID = new TextBox();
            this.cmdHEmpID = new Button();
            this.label10 = new Label();
            this.cmdHVirtualStockClassID = new Button();
            this.txtHVirtualStockClassID = new TextBox();
            this.label7 = new Label();
            this.cmdHSupID = new Button();
            this.txtHSupID = new TextBox();
            this.label1 = new Label();
            this.cmdHCusID = new Button();
            this.txtHCusID = new TextBox();
            this.HCusID = new Label();
            this.cmdHSecManagerID = new Button();
            this.txtHDeptID = new TextBox();
            this.label3 = new Label();
            this.cmdHKeeperID = new Button();
            this.txtHKeeperID = new TextBox();
            this.label6 = new Label();
            this.cmdHManagerID = new Button();
            this.cmdHWHID = new Button();
            this.cmdHDeptID = new Button();
            this.label5 = new Label();
            this.txtHWHID = new TextBox();
            this.txtHRemark = new TextBox();
            this.label20 = new Label();
            this.txtHManagerID = new TextBox();
            this.label16 = new Label();
            this.dtpHDate = new DateTimePicker();
            this.label9 = new Label();
            this.panel2 = new Panel();
            this.txtHDeleteDate = new Label();
            this.label25 = new Label();
            this.txtHDeleteMan = new Label();
            this.label27 = new Label();
            this.txtHUpDateDate = new Label();
            this.label23 = new Label();
            this.txtHUpDater = new Label();
            this.label21 = new Label();
            this.txtHCloseDate = new Label();
            this.label19 = new Label();
            this.txtHCloseMan = new Label();
            this.label17 = new Label();
            this.txtHCheckDate = new Label();
            this.label15 = new Label();
            this.txtHChecker = new Label();
            this.label13 = new Label();
            this.txtHMakeDate = new Label();
            this.label11 = new Label();
            this.txtHMaker = new Label();
            this.label8 = new Label();
            this.timer1 = new Timer(this.components);
            this.panel1 = new Panel();
            this.panel3 = new Panel();
            this.grdPrint = new DataGridView();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.grdMain = new DataGridView();
            this.grdSum = new DataGridView();
            this.panel6 = new Panel();
            this.lblHStockQty = new Label();
            this.tabPage2 = new TabPage();
            this.grdSub = new DataGridView();
            this.grdSumSub = new DataGridView();
            this.Tool.SuspendLayout();
            this.P1.SuspendLayout();
            ((ISupportInitialize)this.pic1).BeginInit();
            this.gbUp.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)this.grdPrint).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((ISupportInitialize)this.grdMain).BeginInit();
            ((ISupportInitialize)this.grdSum).BeginInit();
            this.panel6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((ISupportInitialize)this.grdSub).BeginInit();
            ((ISupportInitialize)this.grdSumSub).BeginInit();
            this.SuspendLayout();
            // 
            // Tool
            // 
            this.Tool.AutoSize = false;
            this.Tool.BackgroundImage = (Image)resources.GetObject("Tool.BackgroundImage");
            this.Tool.BackgroundImageLayout = ImageLayout.Stretch;
            this.Tool.ImageScalingSize = new Size(22, 22);
            this.Tool.Items.AddRange(new ToolStripItem[] {
                this.set, this.dy, this.yl, this.toolStripSeparator2, this.xz, this.xg, this.sc, this.toolStripSeparator8,
                this.AddRow, this.DelRow, this.toolStripSeparator4, this.bc, this.fq, this.toolStripSeparator5, this.sh, this.qsh,
                this.toolStripSeparator1, this.sz, this.syz, this.xyz, this.mz, this.tm, this.toolStripSeparator3, this.redblue,
                this.qt, this.toolStripSeparator9, this.tc, this.toolStripSeparator12, this.yc, this.toolStripSeparator13, this.mrlk,
                this.toolStripSeparator11, this.bclk, this.toolStripSeparator10 });
            this.Tool.Location = new Point(0, 0);
            this.Tool.Name = "Tool";
            this.Tool.Padding = new Padding(0);
            this.Tool.Size = new Size(1017, 50);
            this.Tool.Stretch = true;
            this.Tool.TabIndex = 17;
            this.Tool.Text = "toolStrip1";
            // 
            // set
            // 
            this.set.AutoSize = false;
            this.set.Image = (Image)resources.GetObject("set.Image");
            this.set.ImageAlign = ContentAlignment.BottomCenter;
            this.set.ImageScaling = ToolStripItemImageScaling.None;
            this.set.ImageTransparentColor = Color.White;
            this.set.Name = "set";
            this.set.Size = new Size(35, 47);
            this.set.Text = "设置";
            this.set.TextAlign = ContentAlignment.BottomCenter;
            this.set.TextImageRelation = TextImageRelation.ImageAboveText;
            this.set.Click += new EventHandler(this.set_Click);
            // 
            // dy
            // 
            this.dy.AutoSize = false;
            this.dy.Image = (Image)resources.GetObject("dy.Image");
            this.dy.ImageAlign = ContentAlignment.BottomCenter;
            this.dy.ImageScaling = ToolStripItemImageScaling.None;
            this.dy.ImageTransparentColor = Color.White;
            this.dy.Name = "dy";
            this.dy.Size = new Size(35, 47);
            this.dy.Text = "打印";
            this.dy.TextAlign = ContentAlignment.BottomCenter;
            this.dy.TextImageRelation = TextImageRelation.ImageAboveText;
            this.dy.Click += new EventHandler(this.dy_Click);
            // 
            // yl
            // 
            this.yl.AutoSize = false;
            this.yl.Image = (Image)resources.GetObject("yl.Image");
            this.yl.ImageAlign = ContentAlignment.BottomCenter;
            this.yl.ImageScaling = ToolStripItemImageScaling.None;
            this.yl.ImageTransparentColor = Color.Magenta;
            this.yl.Name = "yl";
            this.yl.Size = new Size(35, 47);
            this.yl.Text = "预览";
            this.yl.TextAlign = ContentAlignment.BottomCenter;
            this.yl.TextImageRelation = TextImageRelation.ImageAboveText;
            this.yl.Click += new EventHandler(this.yl_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 50);
            // 
            // xz
            // 
            this.xz.AutoSize = false;
            this.xz.Image = (Image)resources.GetObject("xz.Image");
            this.xz.ImageAlign = ContentAlignment.BottomCenter;
            this.xz.ImageScaling = ToolStripItemImageScaling.None;
            this.xz.ImageTransparentColor = Color.White;
            this.xz.Name = "xz";
            this.xz.Size = new Size(35, 47);
            this.xz.Text = "新增";
            this.xz.TextAlign = ContentAlignment.BottomCenter;
            this.xz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xz.Click += new EventHandler(this.xz_Click);
            // 
            // xg
            // 
            this.xg.AutoSize = false;
            this.xg.Image = (Image)resources.GetObject("xg.Image");
            this.xg.ImageAlign = ContentAlignment.BottomCenter;
            this.xg.ImageScaling = ToolStripItemImageScaling.None;
            this.xg.ImageTransparentColor = Color.Magenta;
            this.xg.Name = "xg";
            this.xg.Size = new Size(35, 47);
            this.xg.Text = "修改";
            this.xg.TextAlign = ContentAlignment.BottomCenter;
            this.xg.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xg.Click += new EventHandler(this.xg_Click);
            // 
            // sc
            // 
            this.sc.AutoSize = false;
            this.sc.Image = (Image)resources.GetObject("sc.Image");
            this.sc.ImageAlign = ContentAlignment.BottomCenter;
            this.sc.ImageScaling = ToolStripItemImageScaling.None;
            this.sc.ImageTransparentColor = Color.Magenta;
            this.sc.Name = "sc";
            this.sc.Size = new Size(35, 47);
            this.sc.Text = "删除";
            this.sc.TextAlign = ContentAlignment.BottomCenter;
            this.sc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sc.Click += new EventHandler(this.sc_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new Size(6, 50);
            // 
            // AddRow
            // 
            this.AddRow.AutoSize = false;
            this.AddRow.Image = (Image)resources.GetObject("AddRow.Image");
            this.AddRow.ImageAlign = ContentAlignment.BottomCenter;
            this.AddRow.ImageScaling = ToolStripItemImageScaling.None;
            this.AddRow.ImageTransparentColor = Color.Magenta;
            this.AddRow.Name = "AddRow";
            this.AddRow.Size = new Size(35, 47);
            this.AddRow.Text = "增行";
            this.AddRow.TextAlign = ContentAlignment.BottomCenter;
            this.AddRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.AddRow.Click += new EventHandler(this.AddRow_Click);
            // 
            // DelRow
            // 
            this.DelRow.AutoSize = false;
            this.DelRow.Image = (Image)resources.GetObject("DelRow.Image");
            this.DelRow.ImageAlign = ContentAlignment.BottomCenter;
            this.DelRow.ImageScaling = ToolStripItemImageScaling.None;
            this.DelRow.ImageTransparentColor = Color.Magenta;
            this.DelRow.Name = "DelRow";
            this.DelRow.Size = new Size(35, 47);
            this.DelRow.Text = "删行";
            this.DelRow.TextAlign = ContentAlignment.BottomCenter;
            this.DelRow.TextImageRelation = TextImageRelation.ImageAboveText;
            this.DelRow.Click += new EventHandler(this.DelRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 50);
            // 
            // bc
            // 
            this.bc.AutoSize = false;
            this.bc.Image = (Image)resources.GetObject("bc.Image");
            this.bc.ImageAlign = ContentAlignment.BottomCenter;
            this.bc.ImageScaling = ToolStripItemImageScaling.None;
            this.bc.ImageTransparentColor = Color.Magenta;
            this.bc.Name = "bc";
            this.bc.Size = new Size(35, 47);
            this.bc.Text = "保存";
            this.bc.TextAlign = ContentAlignment.BottomCenter;
            this.bc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bc.Click += new EventHandler(this.bc_Click);
            // 
            // fq
            // 
            this.fq.AutoSize = false;
            this.fq.Image = (Image)resources.GetObject("fq.Image");
            this.fq.ImageAlign = ContentAlignment.BottomCenter;
            this.fq.ImageScaling = ToolStripItemImageScaling.None;
            this.fq.ImageTransparentColor = Color.Magenta;
            this.fq.Name = "fq";
            this.fq.Size = new Size(35, 47);
            this.fq.Text = "放弃";
            this.fq.TextAlign = ContentAlignment.BottomCenter;
            this.fq.TextImageRelation = TextImageRelation.ImageAboveText;
            this.fq.Click += new EventHandler(this.fq_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 50);
            // 
            // sh
            // 
            this.sh.AutoSize = false;
            this.sh.Image = (Image)resources.GetObject("sh.Image");
            this.sh.ImageAlign = ContentAlignment.BottomCenter;
            this.sh.ImageScaling = ToolStripItemImageScaling.None;
            this.sh.ImageTransparentColor = Color.Magenta;
            this.sh.Name = "sh";
            this.sh.Size = new Size(35, 47);
            this.sh.Text = "审核";
            this.sh.TextAlign = ContentAlignment.BottomCenter;
            this.sh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sh.Click += new EventHandler(this.sh_Click);
            // 
            // qsh
            // 
            this.qsh.AutoSize = false;
            this.qsh.Image = (Image)resources.GetObject("qsh.Image");
            this.qsh.ImageAlign = ContentAlignment.BottomCenter;
            this.qsh.ImageScaling = ToolStripItemImageScaling.None;
            this.qsh.ImageTransparentColor = Color.Magenta;
            this.qsh.Name = "qsh";
            this.qsh.Size = new Size(35, 47);
            this.qsh.Text = "反审";
            this.qsh.TextAlign = ContentAlignment.BottomCenter;
            this.qsh.TextImageRelation = TextImageRelation.ImageAboveText;
            this.qsh.Click += new EventHandler(this.qsh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 50);
            // 
            // sz
            // 
            this.sz.AutoSize = false;
            this.sz.Image = (Image)resources.GetObject("sz.Image");
            this.sz.ImageAlign = ContentAlignment.BottomCenter;
            this.sz.ImageScaling = ToolStripItemImageScaling.None;
            this.sz.ImageTransparentColor = Color.White;
            this.sz.Name = "sz";
            this.sz.Size = new Size(35, 47);
            this.sz.Text = "首张";
            this.sz.TextAlign = ContentAlignment.BottomCenter;
            this.sz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.sz.Visible = false;
            this.sz.Click += new EventHandler(this.sz_Click);
            // 
            // syz
            // 
            this.syz.AutoSize = false;
            this.syz.Image = (Image)resources.GetObject("syz.Image");
            this.syz.ImageAlign = ContentAlignment.BottomCenter;
            this.syz.ImageScaling = ToolStripItemImageScaling.None;
            this.syz.ImageTransparentColor = Color.White;
            this.syz.Name = "syz";
            this.syz.Size = new Size(35, 47);
            this.syz.Text = "上张";
            this.syz.TextAlign = ContentAlignment.BottomCenter;
            this.syz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.syz.Visible = false;
            this.syz.Click += new EventHandler(this.syz_Click);
            // 
            // xyz
            // 
            this.xyz.AutoSize = false;
            this.xyz.Image = (Image)resources.GetObject("xyz.Image");
            this.xyz.ImageAlign = ContentAlignment.BottomCenter;
            this.xyz.ImageScaling = ToolStripItemImageScaling.None;
            this.xyz.ImageTransparentColor = Color.White;
            this.xyz.Name = "xyz";
            this.xyz.Size = new Size(35, 47);
            this.xyz.Text = "下张";
            this.xyz.TextAlign = ContentAlignment.BottomCenter;
            this.xyz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.xyz.Visible = false;
            this.xyz.Click += new EventHandler(this.xyz_Click);
            // 
            // mz
            // 
            this.mz.AutoSize = false;
            this.mz.Image = (Image)resources.GetObject("mz.Image");
            this.mz.ImageAlign = ContentAlignment.BottomCenter;
            this.mz.ImageScaling = ToolStripItemImageScaling.None;
            this.mz.ImageTransparentColor = Color.White;
            this.mz.Name = "mz";
            this.mz.Size = new Size(35, 47);
            this.mz.Text = "末张";
            this.mz.TextAlign = ContentAlignment.BottomCenter;
            this.mz.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mz.Visible = false;
            this.mz.Click += new EventHandler(this.mz_Click);
            // 
            // tm
            // 
            this.tm.AutoSize = false;
            this.tm.Image = (Image)resources.GetObject("tm.Image");
            this.tm.ImageAlign = ContentAlignment.BottomCenter;
            this.tm.ImageScaling = ToolStripItemImageScaling.None;
            this.tm.ImageTransparentColor = Color.Magenta;
            this.tm.Name = "tm";
            this.tm.Size = new Size(35, 47);
            this.tm.Text = "条码";
            this.tm.TextAlign = ContentAlignment.BottomCenter;
            this.tm.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tm.Click += new EventHandler(this.tm_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 50);
            // 
            // redblue
            // 
            this.redblue.AutoSize = false;
            this.redblue.Image = (Image)resources.GetObject("redblue.Image");
            this.redblue.ImageAlign = ContentAlignment.BottomCenter;
            this.redblue.ImageScaling = ToolStripItemImageScaling.None;
            this.redblue.ImageTransparentColor = Color.White;
            this.redblue.Name = "redblue";
            this.redblue.Size = new Size(35, 47);
            this.redblue.Text = "红字";
            this.redblue.TextAlign = ContentAlignment.BottomCenter;
            this.redblue.TextImageRelation = TextImageRelation.ImageAboveText;
            this.redblue.Click += new EventHandler(this.redblue_Click);
            // 
            // qt
            // 
            this.qt.DropDownItems.AddRange(new ToolStripItem[] {
                this.关闭ToolStripMenuItem, this.反关闭ToolStripMenuItem, this.toolStripSeparator15, this.审核ToolStripMenuItem,
                this.反审核ToolStripMenuItem, this.toolStripSeparator14, this.作废ToolStripMenuItem, this.撤销作废ToolStripMenuItem,
                this.toolStripMenuItem1, this.隐藏列设置ToolStripMenuItem, this.复制单据ToolStripMenuItem });
            this.qt.Image = (Image)resources.GetObject("qt.Image");
            this.qt.ImageAlign = ContentAlignment.BottomCenter;
            this.qt.ImageScaling = ToolStripItemImageScaling.None;
            this.qt.ImageTransparentColor = Color.White;
            this.qt.Name = "qt";
            this.qt.Size = new Size(45, 47);
            this.qt.Text = "其他";
            this.qt.TextAlign = ContentAlignment.BottomCenter;
            this.qt.TextImageRelation = TextImageRelation.ImageAboveText;
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new Size(136, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // 反关闭ToolStripMenuItem
            // 
            this.反关闭ToolStripMenuItem.Name = "反关闭ToolStripMenuItem";
            this.反关闭ToolStripMenuItem.Size = new Size(136, 22);
            this.反关闭ToolStripMenuItem.Text = "反关闭";
            this.反关闭ToolStripMenuItem.Click += new EventHandler(this.反关闭ToolStripMenuItem_Click);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            this.toolStripSeparator15.Size = new Size(133, 6);
            // 
            // 审核ToolStripMenuItem
            // 
            this.审核ToolStripMenuItem.Name = "审核ToolStripMenuItem";
            this.审核ToolStripMenuItem.Size = new Size(136, 22);
            this.审核ToolStripMenuItem.Text = "审核";
            this.审核ToolStripMenuItem.Click += new EventHandler(this.审核ToolStripMenuItem_Click);
            // 
            // 反审核ToolStripMenuItem
            // 
            this.反审核ToolStripMenuItem.Name = "反审核ToolStripMenuItem";
            this.反审核ToolStripMenuItem.Size = new Size(136, 22);
            this.反审核ToolStripMenuItem.Text = "反审核";
            this.反审核ToolStripMenuItem.Click += new EventHandler(this.反审核ToolStripMenuItem_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            this.toolStripSeparator14.Size = new Size(133, 6);
            // 
            // 作废ToolStripMenuItem
            // 
            this.作废ToolStripMenuItem.Name = "作废ToolStripMenuItem";
            this.作废ToolStripMenuItem.Size = new Size(136, 22);
            this.作废ToolStripMenuItem.Text = "作废";
            this.作废ToolStripMenuItem.Click += new EventHandler(this.作废ToolStripMenuItem_Click);
            // 
            // 撤销作废ToolStripMenuItem
            // 
            this.撤销作废ToolStripMenuItem.Name = "撤销作废ToolStripMenuItem";
            this.撤销作废ToolStripMenuItem.Size = new Size(136, 22);
            this.撤销作废ToolStripMenuItem.Text = "撤销作废";
            this.撤销作废ToolStripMenuItem.Click += new EventHandler(this.撤销作废ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new Size(133, 6);
            // 
            // 隐藏列设置ToolStripMenuItem
            // 
            this.隐藏列设置ToolStripMenuItem.Name = "隐藏列设置ToolStripMenuItem";
            this.隐藏列设置ToolStripMenuItem.Size = new Size(136, 22);
            this.隐藏列设置ToolStripMenuItem.Text = "隐藏列设置";
            this.隐藏列设置ToolStripMenuItem.Click += new EventHandler(this.隐藏列设置ToolStripMenuItem_Click);
            // 
            // 复制单据ToolStripMenuItem
            // 
            this.复制单据ToolStripMenuItem.Name = "复制单据ToolStripMenuItem";
            this.复制单据ToolStripMenuItem.Size = new Size(136, 22);
            this.复制单据ToolStripMenuItem.Text = "复制单据";
            this.复制单据ToolStripMenuItem.Click += new EventHandler(this.复制单据ToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new Size(6, 50);
            // 
            // tc
            // 
            this.tc.AutoSize = false;
            this.tc.Image = (Image)resources.GetObject("tc.Image");
            this.tc.ImageAlign = ContentAlignment.BottomCenter;
            this.tc.ImageScaling = ToolStripItemImageScaling.None;
            this.tc.ImageTransparentColor = Color.White;
            this.tc.Name = "tc";
            this.tc.Size = new Size(35, 47);
            this.tc.Text = "退出";
            this.tc.TextAlign = ContentAlignment.BottomCenter;
            this.tc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.tc.Click += new EventHandler(this.tc_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new Size(6, 50);
            // 
            // yc
            // 
            this.yc.Alignment = ToolStripItemAlignment.Right;
            this.yc.Image = (Image)resources.GetObject("yc.Image");
            this.yc.ImageAlign = ContentAlignment.BottomCenter;
            this.yc.ImageScaling = ToolStripItemImageScaling.None;
            this.yc.ImageTransparentColor = Color.White;
            this.yc.Name = "yc";
            this.yc.Size = new Size(48, 47);
            this.yc.Text = "隐藏列";
            this.yc.TextAlign = ContentAlignment.BottomCenter;
            this.yc.TextImageRelation = TextImageRelation.ImageAboveText;
            this.yc.Visible = false;
            this.yc.Click += new EventHandler(this.yc_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            this.toolStripSeparator13.Size = new Size(6, 50);
            // 
            // mrlk
            // 
            this.mrlk.Alignment = ToolStripItemAlignment.Right;
            this.mrlk.Image = (Image)resources.GetObject("mrlk.Image");
            this.mrlk.ImageAlign = ContentAlignment.BottomCenter;
            this.mrlk.ImageScaling = ToolStripItemImageScaling.None;
            this.mrlk.ImageTransparentColor = Color.White;
            this.mrlk.Name = "mrlk";
            this.mrlk.Size = new Size(60, 47);
            this.mrlk.Text = "默认列宽";
            this.mrlk.TextAlign = ContentAlignment.BottomCenter;
            this.mrlk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.mrlk.Click += new EventHandler(this.mrlk_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new Size(6, 50);
            // 
            // bclk
            // 
            this.bclk.Alignment = ToolStripItemAlignment.Right;
            this.bclk.Image = (Image)resources.GetObject("bclk.Image");
            this.bclk.ImageAlign = ContentAlignment.BottomCenter;
            this.bclk.ImageScaling = ToolStripItemImageScaling.None;
            this.bclk.ImageTransparentColor = Color.White;
            this.bclk.Name = "bclk";
            this.bclk.Size = new Size(60, 47);
            this.bclk.Text = "保存列宽";
            this.bclk.TextAlign = ContentAlignment.BottomCenter;
            this.bclk.TextImageRelation = TextImageRelation.ImageAboveText;
            this.bclk.Click += new EventHandler(this.bclk_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Alignment = ToolStripItemAlignment.Right;
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new Size(6, 50);
            // 
            // lblCaption
            // 
            this.lblCaption.Dock = DockStyle.Top;
            this.lblCaption.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte)134);
            this.lblCaption.Location = new Point(0, 0);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new Size(937, 24);
            this.lblCaption.TabIndex = 18;
            this.lblCaption.Text = "单据编辑";
            this.lblCaption.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(31, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 19;
            this.label2.Text = "单 据 号";
            // 
            // txtHBillNo
            // 
            this.txtHBillNo.BackColor = Color.Beige;
            this.txtHBillNo.ImeMode = ImeMode.NoControl;
            this.txtHBillNo.Location = new Point(90, 20);
            this.txtHBillNo.Name = "txtHBillNo";
            this.txtHBillNo.Size = new Size(188, 21);
            this.txtHBillNo.TabIndex = 20;
            // 
            // txtHSecManagerID
            // 
            this.txtHSecManagerID.BackColor = Color.Beige;
            this.txtHSecManagerID.ImeMode = ImeMode.NoControl;
            this.txtHSecManagerID.Location = new Point(665, 50);
            this.txtHSecManagerID.Name = "txtHSecManagerID";
            this.txtHSecManagerID.Size = new Size(166, 21);
            this.txtHSecManagerID.TabIndex = 24;
            this.txtHSecManagerID.Tag = "0";
            this.txtHSecManagerID.TextChanged += new EventHandler(this.txtHSecManagerID_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(605, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(53, 12);
            this.label4.TabIndex = 23;
            this.label4.Text = "验    收";
            // 
            // P1
            // 
            this.P1.BackColor = Color.Lavender;
            this.P1.Controls.Add(this.txtHExplanation);
            this.P1.Controls.Add(this.label18);
            this.P1.Controls.Add(this.pic1);
            this.P1.Controls.Add(this.lblCaption);
            this.P1.Controls.Add(this.gbUp);
            this.P1.Dock = DockStyle.Top;
            this.P1.Location = new Point(41, 50);
            this.P1.Name = "P1";
            this.P1.Size = new Size(937, 172);
            this.P1.TabIndex = 31;
            // 
            // txtHExplanation
            // 
            this.txtHExplanation.ImeMode = ImeMode.NoControl;
            this.txtHExplanation.Location = new Point(647, 6);
            this.txtHExplanation.Name = "txtHExplanation";
            this.txtHExplanation.Size = new Size(188, 21);
            this.txtHExplanation.TabIndex = 95;
            this.txtHExplanation.Visible = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = Color.Black;
            this.label18.Location = new Point(587, 10);
            this.label18.Name = "label18";
            this.label18.Size = new Size(53, 12);
            this.label18.TabIndex = 94;
            this.label18.Text = "摘    要";
            this.label18.Visible = false;
            // 
            // pic1
            // 
            this.pic1.Location = new Point(313, 3);
            this.pic1.Name = "pic1";
            this.pic1.Size = new Size(66, 30);
            this.pic1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pic1.TabIndex = 36;
            this.pic1.TabStop = false;
            this.pic1.Visible = false;
            // 
            // gbUp
            // 
            this.gbUp.BackColor = Color.Transparent;
            this.gbUp.Controls.Add(this.txtHEmpID);
            this.gbUp.Controls.Add(this.cmdHEmpID);
            this.gbUp.Controls.Add(this.label10);
            this.gbUp.Controls.Add(this.cmdHVirtualStockClassID);
            this.gbUp.Controls.Add(this.txtHVirtualStockClassID);
            this.gbUp.Controls.Add(this.label7);
            this.gbUp.Controls.Add(this.cmdHSupID);
            this.gbUp.Controls.Add(this.txtHSupID);
            this.gbUp.Controls.Add(this.label1);
            this.gbUp.Controls.Add(this.cmdHCusID);
            this.gbUp.Controls.Add(this.txtHCusID);
            this.gbUp.Controls.Add(this.HCusID);
            this.gbUp.Controls.Add(this.txtHBillNo);
            this.gbUp.Controls.Add(this.label2);
            this.gbUp.Controls.Add(this.cmdHSecManagerID);
            this.gbUp.Controls.Add(this.txtHDeptID);
            this.gbUp.Controls.Add(this.label3);
            this.gbUp.Controls.Add(this.cmdHKeeperID);
            this.gbUp.Controls.Add(this.txtHKeeperID);
            this.gbUp.Controls.Add(this.label6);
            this.gbUp.Controls.Add(this.cmdHManagerID);
            this.gbUp.Controls.Add(this.cmdHWHID);
            this.gbUp.Controls.Add(this.cmdHDeptID);
            this.gbUp.Controls.Add(this.label5);
            this.gbUp.Controls.Add(this.txtHWHID);
            this.gbUp.Controls.Add(this.txtHRemark);
            this.gbUp.Controls.Add(this.label20);
            this.gbUp.Controls.Add(this.txtHManagerID);
            this.gbUp.Controls.Add(this.label16);
            this.gbUp.Controls.Add(this.dtpHDate);
            this.gbUp.Controls.Add(this.label9);
            this.gbUp.Controls.Add(this.label4);
            this.gbUp.Controls.Add(this.txtHSecManagerID);
            this.gbUp.Location = new Point(3, 27);
            this.gbUp.Name = "gbUp";
            this.gbUp.Size = new Size(903, 140);
            this.gbUp.TabIndex = 33;
            this.gbUp.TabStop = false;
            // 
            // txtHEmpID
            // 
            this.txtHEmpID.ImeMode = ImeMode.NoControl;
            this.txtHEmpID.Location = new Point(666, 20);
            this.txtHEmpID.Name = "txtHEmpID";
            this.txtHEmpID.Size = new Size(166, 21);
            this.txtHEmpID.TabIndex = 107;
            this.txtHEmpID.Tag = "0";
            // 
            // cmdHEmpID
            // 
            this.cmdHEmpID.BackColor = Color.Transparent;
            this.cmdHEmpID.Image = (Image)resources.GetObject("cmdHEmpID.Image");
            this.cmdHEmpID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHEmpID.Location = new Point(831, 21);
            this.cmdHEmpID.Name = "cmdHEmpID";
            this.cmdHEmpID.Size = new Size(22, 22);
            this.cmdHEmpID.TabIndex = 106;
            this.cmdHEmpID.UseVisualStyleBackColor = false;
            this.cmdHEmpID.Click += new EventHandler(this.cmdHEmpID_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = Color.Black;
            this.label10.Location = new Point(605, 23);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 12);
            this.label10.TabIndex = 105;
            this.label10.Text = "业 务 员";
            // 
            // cmdHVirtualStockClassID
            // 
            this.cmdHVirtualStockClassID.BackColor = Color.Transparent;
            this.cmdHVirtualStockClassID.Image = (Image)resources.GetObject("cmdHVirtualStockClassID.Image");
            this.cmdHVirtualStockClassID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHVirtualStockClassID.Location = new Point(831, 109);
            this.cmdHVirtualStockClassID.Name = "cmdHVirtualStockClassID";
            this.cmdHVirtualStockClassID.Size = new Size(22, 22);
            this.cmdHVirtualStockClassID.TabIndex = 104;
            this.cmdHVirtualStockClassID.UseVisualStyleBackColor = false;
            this.cmdHVirtualStockClassID.Click += new EventHandler(this.cmdHVirtualStockClassID_Click);
            // 
            // txtHVirtualStockClassID
            // 
            this.txtHVirtualStockClassID.ImeMode = ImeMode.NoControl;
            this.txtHVirtualStockClassID.Location = new Point(666, 110);
            this.txtHVirtualStockClassID.Name = "txtHVirtualStockClassID";
            this.txtHVirtualStockClassID.Size = new Size(166, 21);
            this.txtHVirtualStockClassID.TabIndex = 103;
            this.txtHVirtualStockClassID.Tag = "0";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = Color.Black;
            this.label7.Location = new Point(583, 110);
            this.label7.Name = "label7";
            this.label7.Size = new Size(77, 12);
            this.label7.TabIndex = 102;
            this.label7.Text = "虚仓出入类型";
            // 
            // cmdHSupID
            // 
            this.cmdHSupID.BackColor = Color.Transparent;
            this.cmdHSupID.Image = (Image)resources.GetObject("cmdHSupID.Image");
            this.cmdHSupID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHSupID.Location = new Point(830, 80);
            this.cmdHSupID.Name = "cmdHSupID";
            this.cmdHSupID.Size = new Size(22, 22);
            this.cmdHSupID.TabIndex = 101;
            this.cmdHSupID.UseVisualStyleBackColor = false;
            this.cmdHSupID.Click += new EventHandler(this.cmdHSupID_Click);
            // 
            // txtHSupID
            // 
            this.txtHSupID.ImeMode = ImeMode.NoControl;
            this.txtHSupID.Location = new Point(665, 80);
            this.txtHSupID.Name = "txtHSupID";
            this.txtHSupID.Size = new Size(166, 21);
            this.txtHSupID.TabIndex = 100;
            this.txtHSupID.Tag = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(603, 85);
            this.label1.Name = "label1";
            this.label1.Size = new Size(53, 12);
            this.label1.TabIndex = 99;
            this.label1.Text = "供 应 商";
            // 
            // cmdHCusID
            // 
            this.cmdHCusID.BackColor = Color.Transparent;
            this.cmdHCusID.Image = (Image)resources.GetObject("cmdHCusID.Image");
            this.cmdHCusID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHCusID.Location = new Point(542, 104);
            this.cmdHCusID.Name = "cmdHCusID";
            this.cmdHCusID.Size = new Size(22, 22);
            this.cmdHCusID.TabIndex = 93;
            this.cmdHCusID.UseVisualStyleBackColor = false;
            this.cmdHCusID.Click += new EventHandler(this.cmdHCusID_Click);
            // 
            // txtHCusID
            // 
            this.txtHCusID.ImeMode = ImeMode.NoControl;
            this.txtHCusID.Location = new Point(376, 106);
            this.txtHCusID.Name = "txtHCusID";
            this.txtHCusID.Size = new Size(166, 21);
            this.txtHCusID.TabIndex = 92;
            this.txtHCusID.Tag = "0";
            // 
            // HCusID
            // 
            this.HCusID.AutoSize = true;
            this.HCusID.ForeColor = Color.Black;
            this.HCusID.Location = new Point(316, 109);
            this.HCusID.Name = "HCusID";
            this.HCusID.Size = new Size(53, 12);
            this.HCusID.TabIndex = 91;
            this.HCusID.Text = "客    户";
            // 
            // cmdHSecManagerID
            // 
            this.cmdHSecManagerID.BackColor = Color.Transparent;
            this.cmdHSecManagerID.Image = (Image)resources.GetObject("cmdHSecManagerID.Image");
            this.cmdHSecManagerID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHSecManagerID.Location = new Point(831, 50);
            this.cmdHSecManagerID.Name = "cmdHSecManagerID";
            this.cmdHSecManagerID.Size = new Size(22, 22);
            this.cmdHSecManagerID.TabIndex = 89;
            this.cmdHSecManagerID.UseVisualStyleBackColor = false;
            this.cmdHSecManagerID.Click += new EventHandler(this.cmdHSecManagerID_Click);
            // 
            // txtHDeptID
            // 
            this.txtHDeptID.BackColor = Color.Beige;
            this.txtHDeptID.ImeMode = ImeMode.NoControl;
            this.txtHDeptID.Location = new Point(90, 79);
            this.txtHDeptID.Name = "txtHDeptID";
            this.txtHDeptID.Size = new Size(166, 21);
            this.txtHDeptID.TabIndex = 85;
            this.txtHDeptID.Tag = "0";
            this.txtHDeptID.TextChanged += new EventHandler(this.txtHDeptID_TextChanged);
            this.txtHDeptID.KeyDown += new KeyEventHandler(this.txtHDeptID_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(31, 79);
            this.label3.Name = "label3";
            this.label3.Size = new Size(53, 12);
            this.label3.TabIndex = 84;
            this.label3.Text = "部    门";
            // 
            // cmdHKeeperID
            // 
            this.cmdHKeeperID.Image = (Image)resources.GetObject("cmdHKeeperID.Image");
            this.cmdHKeeperID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHKeeperID.Location = new Point(541, 50);
            this.cmdHKeeperID.Name = "cmdHKeeperID";
            this.cmdHKeeperID.Size = new Size(22, 22);
            this.cmdHKeeperID.TabIndex = 83;
            this.cmdHKeeperID.UseVisualStyleBackColor = true;
            this.cmdHKeeperID.Click += new EventHandler(this.cmdHKeeperID_Click);
            // 
            // txtHKeeperID
            // 
            this.txtHKeeperID.BackColor = Color.Beige;
            this.txtHKeeperID.ImeMode = ImeMode.NoControl;
            this.txtHKeeperID.Location = new Point(375, 50);
            this.txtHKeeperID.Name = "txtHKeeperID";
            this.txtHKeeperID.Size = new Size(166, 21);
            this.txtHKeeperID.TabIndex = 82;
            this.txtHKeeperID.TextChanged += new EventHandler(this.txtHKeeperID_TextChanged);
            this.txtHKeeperID.KeyDown += new KeyEventHandler(this.txtHKeeperID_KeyDown);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = Color.Black;
            this.label6.Location = new Point(316, 50);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 81;
            this.label6.Text = "保 管 员";
            // 
            // cmdHManagerID
            // 
            this.cmdHManagerID.BackColor = Color.Transparent;
            this.cmdHManagerID.Image = (Image)resources.GetObject("cmdHManagerID.Image");
            this.cmdHManagerID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHManagerID.Location = new Point(542, 79);
            this.cmdHManagerID.Name = "cmdHManagerID";
            this.cmdHManagerID.Size = new Size(22, 22);
            this.cmdHManagerID.TabIndex = 79;
            this.cmdHManagerID.UseVisualStyleBackColor = false;
            this.cmdHManagerID.Click += new EventHandler(this.cmdHManagerID_Click);
            // 
            // cmdHWHID
            // 
            this.cmdHWHID.BackColor = Color.Transparent;
            this.cmdHWHID.Image = (Image)resources.GetObject("cmdHWHID.Image");
            this.cmdHWHID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHWHID.Location = new Point(256, 50);
            this.cmdHWHID.Name = "cmdHWHID";
            this.cmdHWHID.Size = new Size(22, 22);
            this.cmdHWHID.TabIndex = 78;
            this.cmdHWHID.UseVisualStyleBackColor = false;
            this.cmdHWHID.Click += new EventHandler(this.cmdHWHID_Click);
            // 
            // cmdHDeptID
            // 
            this.cmdHDeptID.BackColor = Color.Transparent;
            this.cmdHDeptID.Image = (Image)resources.GetObject("cmdHDeptID.Image");
            this.cmdHDeptID.ImageAlign = ContentAlignment.TopRight;
            this.cmdHDeptID.Location = new Point(256, 79);
            this.cmdHDeptID.Name = "cmdHDeptID";
            this.cmdHDeptID.Size = new Size(22, 22);
            this.cmdHDeptID.TabIndex = 77;
            this.cmdHDeptID.UseVisualStyleBackColor = false;
            this.cmdHDeptID.Click += new EventHandler(this.cmdHDeptID_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = Color.Black;
            this.label5.Location = new Point(31, 50);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 62;
            this.label5.Text = "仓    库";
            // 
            // txtHWHID
            // 
            this.txtHWHID.ImeMode = ImeMode.NoControl;
            this.txtHWHID.Location = new Point(90, 50);
            this.txtHWHID.Name = "txtHWHID";
            this.txtHWHID.Size = new Size(166, 21);
            this.txtHWHID.TabIndex = 63;
            this.txtHWHID.Tag = "0";
            this.txtHWHID.TextChanged += new EventHandler(this.txtHWHID_TextChanged);
            this.txtHWHID.KeyDown += new KeyEventHandler(this.txtHWHID_KeyDown);
            // 
            // txtHRemark
            // 
            this.txtHRemark.ImeMode = ImeMode.NoControl;
            this.txtHRemark.Location = new Point(90, 109);
            this.txtHRemark.Name = "txtHRemark";
            this.txtHRemark.Size = new Size(166, 21);
            this.txtHRemark.TabIndex = 57;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(31, 109);
            this.label20.Name = "label20";
            this.label20.Size = new Size(53, 12);
            this.label20.TabIndex = 56;
            this.label20.Text = "备    注";
            // 
            // txtHManagerID
            // 
            this.txtHManagerID.ImeMode = ImeMode.NoControl;
            this.txtHManagerID.Location = new Point(376, 79);
            this.txtHManagerID.Name = "txtHManagerID";
            this.txtHManagerID.Size = new Size(166, 21);
            this.txtHManagerID.TabIndex = 44;
            this.txtHManagerID.Tag = "0";
            this.txtHManagerID.TextChanged += new EventHandler(this.txtHManagerID_TextChanged);
            this.txtHManagerID.KeyDown += new KeyEventHandler(this.txtHManagerID_KeyDown);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = Color.Black;
            this.label16.Location = new Point(316, 79);
            this.label16.Name = "label16";
            this.label16.Size = new Size(53, 12);
            this.label16.TabIndex = 43;
            this.label16.Text = "负 责 人";
            // 
            // dtpHDate
            // 
            this.dtpHDate.CustomFormat = "yyyy/MM/dd";
            this.dtpHDate.Format = DateTimePickerFormat.Custom;
            this.dtpHDate.ImeMode = ImeMode.NoControl;
            this.dtpHDate.Location = new Point(375, 20);
            this.dtpHDate.Name = "dtpHDate";
            this.dtpHDate.Size = new Size(188, 21);
            this.dtpHDate.TabIndex = 32;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = Color.Black;
            this.label9.Location = new Point(316, 20);
            this.label9.Name = "label9";
            this.label9.Size = new Size(53, 12);
            this.label9.TabIndex = 31;
            this.label9.Text = "日    期";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Lavender;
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
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new Point(41, 649);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(937, 93);
            this.panel2.TabIndex = 32;
            // 
            // txtHDeleteDate
            // 
            this.txtHDeleteDate.BackColor = Color.Transparent;
            this.txtHDeleteDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHDeleteDate.Location = new Point(725, 47);
            this.txtHDeleteDate.Name = "txtHDeleteDate";
            this.txtHDeleteDate.Size = new Size(98, 15);
            this.txtHDeleteDate.TabIndex = 19;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.Transparent;
            this.label25.ForeColor = SystemColors.ControlDarkDark;
            this.label25.Location = new Point(666, 50);
            this.label25.Name = "label25";
            this.label25.Size = new Size(53, 12);
            this.label25.TabIndex = 18;
            this.label25.Text = "作废日期";
            // 
            // txtHDeleteMan
            // 
            this.txtHDeleteMan.BackColor = Color.Transparent;
            this.txtHDeleteMan.ForeColor = SystemColors.ControlDarkDark;
            this.txtHDeleteMan.Location = new Point(725, 12);
            this.txtHDeleteMan.Name = "txtHDeleteMan";
            this.txtHDeleteMan.Size = new Size(98, 15);
            this.txtHDeleteMan.TabIndex = 17;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = Color.Transparent;
            this.label27.ForeColor = SystemColors.ControlDarkDark;
            this.label27.Location = new Point(666, 12);
            this.label27.Name = "label27";
            this.label27.Size = new Size(41, 12);
            this.label27.TabIndex = 16;
            this.label27.Text = "作废人";
            // 
            // txtHUpDateDate
            // 
            this.txtHUpDateDate.BackColor = Color.Transparent;
            this.txtHUpDateDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHUpDateDate.Location = new Point(562, 47);
            this.txtHUpDateDate.Name = "txtHUpDateDate";
            this.txtHUpDateDate.Size = new Size(98, 15);
            this.txtHUpDateDate.TabIndex = 15;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = Color.Transparent;
            this.label23.ForeColor = SystemColors.ControlDarkDark;
            this.label23.Location = new Point(503, 47);
            this.label23.Name = "label23";
            this.label23.Size = new Size(53, 12);
            this.label23.TabIndex = 14;
            this.label23.Text = "修改日期";
            // 
            // txtHUpDater
            // 
            this.txtHUpDater.BackColor = Color.Transparent;
            this.txtHUpDater.ForeColor = SystemColors.ControlDarkDark;
            this.txtHUpDater.Location = new Point(562, 12);
            this.txtHUpDater.Name = "txtHUpDater";
            this.txtHUpDater.Size = new Size(98, 15);
            this.txtHUpDater.TabIndex = 13;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = Color.Transparent;
            this.label21.ForeColor = SystemColors.ControlDarkDark;
            this.label21.Location = new Point(503, 12);
            this.label21.Name = "label21";
            this.label21.Size = new Size(41, 12);
            this.label21.TabIndex = 12;
            this.label21.Text = "修改人";
            // 
            // txtHCloseDate
            // 
            this.txtHCloseDate.BackColor = Color.Transparent;
            this.txtHCloseDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCloseDate.Location = new Point(397, 47);
            this.txtHCloseDate.Name = "txtHCloseDate";
            this.txtHCloseDate.Size = new Size(98, 15);
            this.txtHCloseDate.TabIndex = 11;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.ForeColor = SystemColors.ControlDarkDark;
            this.label19.Location = new Point(338, 50);
            this.label19.Name = "label19";
            this.label19.Size = new Size(53, 12);
            this.label19.TabIndex = 10;
            this.label19.Text = "关闭日期";
            // 
            // txtHCloseMan
            // 
            this.txtHCloseMan.BackColor = Color.Transparent;
            this.txtHCloseMan.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCloseMan.Location = new Point(396, 13);
            this.txtHCloseMan.Name = "txtHCloseMan";
            this.txtHCloseMan.Size = new Size(98, 15);
            this.txtHCloseMan.TabIndex = 9;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.ForeColor = SystemColors.ControlDarkDark;
            this.label17.Location = new Point(338, 16);
            this.label17.Name = "label17";
            this.label17.Size = new Size(41, 12);
            this.label17.TabIndex = 8;
            this.label17.Text = "关闭人";
            // 
            // txtHCheckDate
            // 
            this.txtHCheckDate.BackColor = Color.Transparent;
            this.txtHCheckDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHCheckDate.Location = new Point(234, 47);
            this.txtHCheckDate.Name = "txtHCheckDate";
            this.txtHCheckDate.Size = new Size(98, 15);
            this.txtHCheckDate.TabIndex = 7;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = Color.Transparent;
            this.label15.ForeColor = SystemColors.ControlDarkDark;
            this.label15.Location = new Point(175, 50);
            this.label15.Name = "label15";
            this.label15.Size = new Size(53, 12);
            this.label15.TabIndex = 6;
            this.label15.Text = "审核日期";
            // 
            // txtHChecker
            // 
            this.txtHChecker.BackColor = Color.Transparent;
            this.txtHChecker.ForeColor = SystemColors.ControlDarkDark;
            this.txtHChecker.Location = new Point(234, 13);
            this.txtHChecker.Name = "txtHChecker";
            this.txtHChecker.Size = new Size(98, 15);
            this.txtHChecker.TabIndex = 5;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.Transparent;
            this.label13.ForeColor = SystemColors.ControlDarkDark;
            this.label13.Location = new Point(175, 16);
            this.label13.Name = "label13";
            this.label13.Size = new Size(41, 12);
            this.label13.TabIndex = 4;
            this.label13.Text = "审核人";
            // 
            // txtHMakeDate
            // 
            this.txtHMakeDate.BackColor = Color.Transparent;
            this.txtHMakeDate.ForeColor = SystemColors.ControlDarkDark;
            this.txtHMakeDate.Location = new Point(71, 47);
            this.txtHMakeDate.Name = "txtHMakeDate";
            this.txtHMakeDate.Size = new Size(98, 15);
            this.txtHMakeDate.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = Color.Transparent;
            this.label11.ForeColor = SystemColors.ControlDarkDark;
            this.label11.Location = new Point(12, 50);
            this.label11.Name = "label11";
            this.label11.Size = new Size(53, 12);
            this.label11.TabIndex = 2;
            this.label11.Text = "制单日期";
            // 
            // txtHMaker
            // 
            this.txtHMaker.BackColor = Color.Transparent;
            this.txtHMaker.ForeColor = SystemColors.ControlDarkDark;
            this.txtHMaker.Location = new Point(71, 13);
            this.txtHMaker.Name = "txtHMaker";
            this.txtHMaker.Size = new Size(98, 15);
            this.txtHMaker.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.Transparent;
            this.label8.ForeColor = SystemColors.ControlDarkDark;
            this.label8.Location = new Point(12, 16);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 12);
            this.label8.TabIndex = 0;
            this.label8.Text = "制单人";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Left;
            this.panel1.Location = new Point(0, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(41, 692);
            this.panel1.TabIndex = 33;
            // 
            // panel3
            // 
            this.panel3.Dock = DockStyle.Right;
            this.panel3.Location = new Point(978, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(39, 692);
            this.panel3.TabIndex = 34;
            // 
            // grdPrint
            // 
            this.grdPrint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdPrint.Location = new Point(809, 543);
            this.grdPrint.Name = "grdPrint";
            this.grdPrint.RowTemplate.Height = 23;
            this.grdPrint.Size = new Size(25, 24);
            this.grdPrint.TabIndex = 46;
            this.grdPrint.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(41, 222);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(937, 427);
            this.tabControl1.TabIndex = 56;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.grdMain);
            this.tabPage1.Controls.Add(this.grdSum);
            this.tabPage1.Controls.Add(this.panel6);
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(929, 401);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "物料明细";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // grdMain
            // 
            this.grdMain.AllowUserToAddRows = false;
            this.grdMain.AllowUserToDeleteRows = false;
            this.grdMain.BackgroundColor = Color.WhiteSmoke;
            this.grdMain.BorderStyle = BorderStyle.Fixed3D;
            this.grdMain.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdMain.Dock = DockStyle.Fill;
            this.grdMain.ImeMode = ImeMode.NoControl;
            this.grdMain.Location = new Point(3, 3);
            this.grdMain.Name = "grdMain";
            this.grdMain.ReadOnly = true;
            this.grdMain.RowHeadersWidth = 30;
            this.grdMain.RowTemplate.Height = 23;
            this.grdMain.Size = new Size(923, 351);
            this.grdMain.TabIndex = 58;
            this.grdMain.Scroll += new ScrollEventHandler(this.grdMain_Scroll);
            this.grdMain.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.grdMain_CellBeginEdit);
            this.grdMain.CellLeave += new DataGridViewCellEventHandler(this.grdMain_CellLeave);
            this.grdMain.MouseUp += new MouseEventHandler(this.grdMain_MouseUp);
            this.grdMain.CellEndEdit += new DataGridViewCellEventHandler(this.grdMain_CellEndEdit);
            this.grdMain.RowHeadersWidthChanged += new EventHandler(this.grdMain_RowHeadersWidthChanged);
            this.grdMain.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.grdMain_EditingControlShowing);
            this.grdMain.KeyDown += new KeyEventHandler(this.grdMain_KeyDown);
            this.grdMain.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.grdMain_ColumnWidthChanged);
            // 
            // grdSum
            // 
            this.grdSum.AllowUserToAddRows = false;
            this.grdSum.AllowUserToDeleteRows = false;
            this.grdSum.BackgroundColor = Color.Khaki;
            this.grdSum.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSum.Dock = DockStyle.Bottom;
            this.grdSum.Location = new Point(3, 354);
            this.grdSum.Name = "grdSum";
            this.grdSum.ReadOnly = true;
            this.grdSum.RowTemplate.Height = 23;
            this.grdSum.ScrollBars = ScrollBars.None;
            this.grdSum.Size = new Size(923, 19);
            this.grdSum.TabIndex = 57;
            // 
            // panel6
            // 
            this.panel6.BackColor = SystemColors.GradientInactiveCaption;
            this.panel6.BorderStyle = BorderStyle.Fixed3D;
            this.panel6.Controls.Add(this.lblHStockQty);
            this.panel6.Dock = DockStyle.Bottom;
            this.panel6.Location = new Point(3, 373);
            this.panel6.Name = "panel6";
            this.panel6.Size = new Size(923, 25);
            this.panel6.TabIndex = 56;
            // 
            // lblHStockQty
            // 
            this.lblHStockQty.AutoSize = true;
            this.lblHStockQty.Location = new Point(8, 6);
            this.lblHStockQty.Name = "lblHStockQty";
            this.lblHStockQty.Size = new Size(0, 12);
            this.lblHStockQty.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grdSub);
            this.tabPage2.Controls.Add(this.grdSumSub);
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(929, 401);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "条码明细";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // grdSub
            // 
            this.grdSub.AllowUserToAddRows = false;
            this.grdSub.AllowUserToDeleteRows = false;
            this.grdSub.BackgroundColor = Color.WhiteSmoke;
            this.grdSub.BorderStyle = BorderStyle.Fixed3D;
            this.grdSub.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSub.Dock = DockStyle.Fill;
            this.grdSub.ImeMode = ImeMode.NoControl;
            this.grdSub.Location = new Point(3, 3);
            this.grdSub.Name = "grdSub";
            this.grdSub.ReadOnly = true;
            this.grdSub.RowHeadersWidth = 30;
            this.grdSub.RowTemplate.Height = 23;
            this.grdSub.Size = new Size(923, 376);
            this.grdSub.TabIndex = 60;
            // 
            // grdSumSub
            // 
            this.grdSumSub.AllowUserToAddRows = false;
            this.grdSumSub.AllowUserToDeleteRows = false;
            this.grdSumSub.BackgroundColor = Color.Khaki;
            this.grdSumSub.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdSumSub.Dock = DockStyle.Bottom;
            this.grdSumSub.Location = new Point(3, 379);
            this.grdSumSub.Name = "grdSumSub";
            this.grdSumSub.ReadOnly = true;
            this.grdSumSub.RowTemplate.Height = 23;
            this.grdSumSub.ScrollBars = ScrollBars.None;
            this.grdSumSub.Size = new Size(923, 19);
            this.grdSumSub.TabIndex = 59;
            // 
            // Kf_VirtualStockInBill
            // 
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Lavender;
            this.ClientSize = new Size(1017, 742);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.P1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.Tool);
            this.Controls.Add(this.grdPrint);
            this.ForeColor = Color.Black;
            this.KeyPreview = true;
            this.Name = "Kf_VirtualStockInBill";
            this.Text = "虚仓入库单编辑";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.Kf_VirtualStockInBill_Load);
            this.Paint += new PaintEventHandler(this.Kf_VirtualStockInBill_Paint);
            this.FormClosing += new FormClosingEventHandler(this.Kf_VirtualStockInBill_FormClosing);
            this.Tool.ResumeLayout(false);
            this.Tool.PerformLayout();
            this.P1.ResumeLayout(false);
            this.P1.PerformLayout();
            ((ISupportInitialize)this.pic1).EndInit();
            this.gbUp.ResumeLayout(false);
            this.gbUp.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((ISupportInitialize)this.grdPrint).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((ISupportInitialize)this.grdMain).EndInit();
            ((ISupportInitialize)this.grdSum).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            ((ISupportInitialize)this.grdSub).EndInit();
            ((ISupportInitialize)this.grdSumSub).EndInit();
            this.ResumeLayout(false);
        }
    }
}
