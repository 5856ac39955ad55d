using System;
using System.Data;
using System.Windows.Forms;

using Pub_Class;
using DBUtility;
using DAL;


namespace WarM
{
    public partial class Gy_BarCodeBill : Form
    {
        private void initGrid()
        {
            grdMain.RowCount = 0;
            grdSub.RowCount = 0;
            // The main grid columns are addressed by hard-coded indexes 0 to 62 below. The count
            // must be set before initGridFst and before any header or visibility line, or those
            // indexes will be out of range.
            grdMain.ColumnCount = 63;
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[1].HeaderText = "序号";
            grdMain.Columns[2].HeaderText = "源单主ID";
            grdMain.Columns[3].HeaderText = "源单子ID";
            grdMain.Columns[4].HeaderText = "源单单号";
            grdMain.Columns[5].HeaderText = "单据类型";
            grdMain.Columns[6].HeaderText = "物料ID";
            grdMain.Columns[7].HeaderText = "物料代码";
            grdMain.Columns[8].HeaderText = "物料名称";
            grdMain.Columns[10].HeaderText = "规格型号";
            grdMain.Columns[11].HeaderText = "自定义规格";
            grdMain.Columns[9].HeaderText = "品番";
            grdMain.Columns[58].HeaderText = "HPinfanBarCode";
            grdMain.Columns[12].HeaderText = "辅助属性ID";
            grdMain.Columns[13].HeaderText = "辅助属性代码";
            grdMain.Columns[14].HeaderText = "辅助属性名称";
            grdMain.Columns[15].HeaderText = "计量单位ID";
            grdMain.Columns[16].HeaderText = "计量单位代码";
            grdMain.Columns[17].HeaderText = "计量单位名称";
            grdMain.Columns[18].HeaderText = "条码类型";
            grdMain.Columns[19].HeaderText = "是否启用批次";
            grdMain.Columns[20].HeaderText = "批号";
            grdMain.Columns[21].HeaderText = "是否赠品";
            grdMain.Columns[22].HeaderText = "数量";
            grdMain.Columns[23].HeaderText = "最小包装数";
            grdMain.Columns[25].HeaderText = "外箱数";
            grdMain.Columns[24].HeaderText = "箱数";
            grdMain.Columns[34].HeaderText = "供应商ID";
            grdMain.Columns[35].HeaderText = "供应商代码";
            grdMain.Columns[36].HeaderText = "供应商";
            grdMain.Columns[26].HeaderText = "车间ID";
            grdMain.Columns[27].HeaderText = "车间代码";
            grdMain.Columns[28].HeaderText = "车间";
            grdMain.Columns[50].HeaderText = "仓库ID";
            grdMain.Columns[51].HeaderText = "仓库代码";
            grdMain.Columns[52].HeaderText = "仓库";
            grdMain.Columns[53].HeaderText = "仓位ID";
            grdMain.Columns[54].HeaderText = "仓位代码";
            grdMain.Columns[55].HeaderText = "仓位";
            grdMain.Columns[46].HeaderText = "指令单号";
            grdMain.Columns[48].HeaderText = "销售订单号";
            grdMain.Columns[49].HeaderText = "销售订单行号";
            grdMain.Columns[32].HeaderText = "进料日期";
            grdMain.Columns[57].HeaderText = "备注";
            grdMain.Columns[59].HeaderText = "计划跟踪号";
            grdMain.Columns[37].HeaderText = "客户ID";
            grdMain.Columns[38].HeaderText = "客户代码";
            grdMain.Columns[39].HeaderText = "客户";
            grdMain.Columns[40].HeaderText = "客户型号";
            grdMain.Columns[33].HeaderText = "计划完工日期";
            grdMain.Columns[29].HeaderText = "生产线ID";
            grdMain.Columns[30].HeaderText = "生产线代码";
            grdMain.Columns[31].HeaderText = "生产线";          
            grdMain.Columns[60].HeaderText = "日期";
            grdMain.Columns[61].HeaderText = "内部采购订单号";
            grdMain.Columns[62].HeaderText = "制单人";
            // Column 0 has no header and stays hidden; CheckGridCell writes "*" into it to mark a
            // row as edited.
            grdMain.Columns[0].Visible = false;
            grdMain.Columns[2].Visible = false;
            grdMain.Columns[3].Visible = false;
            grdMain.Columns[5].Visible = false;
            grdMain.Columns[6].Visible = false;
            grdMain.Columns[11].Visible = false;
            grdMain.Columns[12].Visible = false;
            grdMain.Columns[15].Visible = false;
            grdMain.Columns[56].Visible = false;
            grdMain.Columns[34].Visible = false;
            grdMain.Columns[35].Visible = false;
            grdMain.Columns[36].Visible = false;
            grdMain.Columns[26].Visible = false;
            grdMain.Columns[27].Visible = false;
            grdMain.Columns[28].Visible = false;
            grdMain.Columns[50].Visible = false;
            grdMain.Columns[51].Visible = false;
            grdMain.Columns[52].Visible = false;
            grdMain.Columns[53].Visible = false;
            grdMain.Columns[54].Visible = false;
            grdMain.Columns[55].Visible = false;
            grdMain.Columns[41].Visible = false;
            grdMain.Columns[42].Visible = false;
            grdMain.Columns[43].Visible = false;
            grdMain.Columns[44].Visible = false;
            grdMain.Columns[45].Visible = false;
            grdMain.Columns[46].Visible = false;
            grdMain.Columns[47].Visible = false;
            grdMain.Columns[18].Visible = false;
            grdMain.Columns[19].Visible = false;
            grdMain.Columns[9].Visible = false;
            grdMain.Columns[58].Visible = false;
            grdMain.Columns[37].Visible = false;
            grdMain.Columns[40].Visible = false;
            grdMain.Columns[33].Visible = false;
            grdMain.Columns[29].Visible = false;
            grdMain.Columns[30].Visible = false;
            grdMain.Columns[31].Visible = false;
          
            // Builds a comma-separated list of column indexes for initGridLast, together with the
            // quantity column in s1. The literals 48, 20, 25 and 57 are, by the headers above,
            // sales order number, batch number, outer box count and remark. They must be changed
            // by hand if those columns move.
            string[] sCols = new string[] { ((int)CQty).ToString(), ",", ((int)CMinPack).ToString(), ",", ((int)CMaterCol).ToString(), ",", ((int)CAuxPropCol).ToString(), ",", ((int)CUnitCol).ToString(), ",", "48", ",", "20", ",", ((int)HCusCol).ToString(),
            ",", "25", ",", "57"};
            string s = string.Concat(sCols);
            string s1 = ((int)CQty).ToString();
           


        for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                // Each existing row's giveaway cell is replaced by a two-state checkbox that
                // starts unchecked. ThreeState false means it can never hold an indeterminate
                // value.
                DataGridViewCheckBoxCell oDeleteCell = new DataGridViewCheckBoxCell();
                oDeleteCell.ThreeState = false;
                oDeleteCell.Value = 0;
                oDeleteCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter; ;
                grdMain.Rows[i].Cells[CGiveAwayFlag] = oDeleteCell;
            }

            Xt_BaseBillFun.initGridLast(s,s1,oSumGrid);
            //条码盒条码表体显示
            //单据表体
            grdSub.ColumnCount = 60;
            // The sub grid uses this.Name as its key here, while GetGrid below uses this.Name +
            // "grdSub". The two keys differ.
            Xt_BaseBillFun.initGridFst(grdSub, this.Name);

           
            // Sub grid columns are addressed by named constants instead of literal indexes, so
            // their order is set where those constants are defined.
            grdSub.Columns[HSelectCol].HeaderText = "选择";
            grdSub.Columns[HTMCol].HeaderText = "条码编号";
            grdSub.Columns[HBarCodeType2Col].HeaderText = "条码类型";
            grdSub.Columns[HSno2Col].HeaderText = "序号";
            grdSub.Columns[HMaterID2Col].HeaderText = "物料ID";
            grdSub.Columns[HMaterNumber2Col].HeaderText = "物料代码";
            grdSub.Columns[HMaterName2Col].HeaderText = "物料名称";
            grdSub.Columns[HMaterModel2Col].HeaderText = "规格型号";
            grdSub.Columns[HModel2Col].HeaderText = "自定义规格";
            grdSub.Columns[HAuxPropID2Col].HeaderText = "辅助属性ID";
            grdSub.Columns[HAuxPropNumber2Col].HeaderText = "辅助属性代码";
            grdSub.Columns[HAuxPropName2Col].HeaderText = "辅助属性";
            grdSub.Columns[HPinfan2Col].HeaderText = "品番";
            grdSub.Columns[HPinfanBarCode2Col].HeaderText = "HPinfanBarCode";
            grdSub.Columns[HBatchNo2Col].HeaderText = "批号";
            grdSub.Columns[HGiveAwayFlag2Col].HeaderText = "是否赠品";
            grdSub.Columns[HUnitID2Col].HeaderText = "计量单位ID";
            grdSub.Columns[HUnitNumber2Col].HeaderText = "计量单位代码";
            grdSub.Columns[HUnitName2Col].HeaderText = "计量单位";
            grdSub.Columns[HQty2Col].HeaderText = "数量";
            grdSub.Columns[HWeiCol].HeaderText = "尾数";
            grdSub.Columns[HPrintCol].HeaderText = "打印次数";
            grdSub.Columns[HSourceInterID2Col].HeaderText = "源单主ID";
            grdSub.Columns[HSourceEntryID2Col].HeaderText = "源单子ID";
            grdSub.Columns[HSourceBillNo2Col].HeaderText = "源单单号";
            grdSub.Columns[HSourceBillType2Col].HeaderText = "源单类型";
            grdSub.Columns[(int)HSeOrderBillNo2Col].HeaderText = "销售订单号";
            grdSub.Columns[(int)HSeOrderSEQ2Col].HeaderText = "销售订单行号";
            grdSub.Columns[(int)HBarcodeNoCol].HeaderText = "托号";
            grdSub.Columns[(int)HBarcodeQtysCol].HeaderText = "总托数";
            grdSub.Columns[HSupID2Col].HeaderText = "供应商ID";
            grdSub.Columns[HSupNumber2Col].HeaderText = "供应商代码";
            grdSub.Columns[HSupName2Col].HeaderText = "供应商";
            grdSub.Columns[HDeptID2Col].HeaderText = "车间ID";
            grdSub.Columns[HDeptNumber2Col].HeaderText = "车间代码";
            grdSub.Columns[HDeptName2Col].HeaderText = "车间";
            grdSub.Columns[HWhID2Col].HeaderText = "仓库ID";
            grdSub.Columns[HWhNumber2Col].HeaderText = "仓库代码";
            grdSub.Columns[HWhName2Col].HeaderText = "仓库";
            grdSub.Columns[HSPID2Col].HeaderText = "仓位ID";
            grdSub.Columns[HSPNumber2Col].HeaderText = "仓位代码";
            grdSub.Columns[HSPName2Col].HeaderText = "仓位";
            grdSub.Columns[HInstructNo2Col].HeaderText = "指令单号";
            grdSub.Columns[HDate2Col].HeaderText = "进料日期";
            grdSub.Columns[HRemark2Col].HeaderText = "备注";
            grdSub.Columns[HMTONo2Col].HeaderText = "计划跟踪号";
            grdSub.Columns[HCusID2Col].HeaderText = "客户ID";
            grdSub.Columns[HCusNumber2Col].HeaderText = "客户代码";
            grdSub.Columns[HCusName2Col].HeaderText = "客户";
            grdSub.Columns[HCusType2Col].HeaderText = "客户型号";
            grdSub.Columns[HEndDate2Col].HeaderText = "计划完工日期";
            grdSub.Columns[HSourceID2Col].HeaderText = "生产线ID";
            grdSub.Columns[HSourceNumber2Col].HeaderText = "生产线代码";
            grdSub.Columns[HSourceName2Col].HeaderText = "生产线";          
            grdSub.Columns[HShowDate2Col].HeaderText = "日期";
            grdSub.Columns[HInnerBillNo2Col].HeaderText = "内部采购订单号";         
            grdSub.Columns[HMaker2Col].HeaderText = "制单人";
            grdSub.Columns[HEntryID2Col].HeaderText = "行号";
            
            grdSub.Columns[HMaterID2Col].Visible = false;
            grdSub.Columns[HModel2Col].Visible = false;
            grdSub.Columns[HAuxPropID2Col].Visible = false;
            grdSub.Columns[HUnitID2Col].Visible = false;
            grdSub.Columns[HPrintCol].Visible = false;
            grdSub.Columns[HSourceInterID2Col].Visible = false;
            grdSub.Columns[HSourceEntryID2Col].Visible = false;
            grdSub.Columns[HSourceBillType2Col].Visible = false;
            grdSub.Columns[HDeptID2Col].Visible = false;
            grdSub.Columns[HDeptNumber2Col].Visible = false;
            grdSub.Columns[HDeptName2Col].Visible = false;
            grdSub.Columns[HBarCodeType2Col].Visible = false;
            grdSub.Columns[HWeiCol].Visible = false;
            grdSub.Columns[(int)HBarcodeNoCol].Visible = false;
            grdSub.Columns[(int)HBarcodeQtysCol].Visible = false;
            grdSub.Columns[HSupID2Col].Visible = false;
            grdSub.Columns[HSupNumber2Col].Visible = false;
            grdSub.Columns[HSupName2Col].Visible = false;
            grdSub.Columns[HWhID2Col].Visible = false;
            grdSub.Columns[HWhNumber2Col].Visible = false;
            grdSub.Columns[HWhName2Col].Visible = false;
            grdSub.Columns[HSPID2Col].Visible = false;
            grdSub.Columns[HSPNumber2Col].Visible = false;
            grdSub.Columns[HSPName2Col].Visible = false;
            grdSub.Columns[HInstructID2Col].Visible = false;
            grdSub.Columns[HInstructNo2Col].Visible = false;
            grdSub.Columns[HSeOrderBillID2Col].Visible = false;
            grdSub.Columns[HPinfan2Col].Visible = false;
            grdSub.Columns[HPinfanBarCode2Col].Visible = false;
            grdSub.Columns[HCusID2Col].Visible = false;
            grdSub.Columns[HCusType2Col].Visible = false;
            grdSub.Columns[HEndDate2Col].Visible = false;
            grdSub.Columns[HSourceID2Col].Visible = false;
            grdSub.Columns[HSourceNumber2Col].Visible = false;
            grdSub.Columns[HSourceName2Col].Visible = false;


            for (int i = 0; i < grdSub.Rows.Count; i++)
            {
                // Same replacement for the giveaway column of the sub grid.
                DataGridViewCheckBoxCell oDeleteCell = new DataGridViewCheckBoxCell();
                oDeleteCell.ThreeState = false;
                oDeleteCell.Value = 0;
                oDeleteCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grdSub.Rows[i].Cells[HGiveAwayFlag2Col] = oDeleteCell;
            }
            // GetGrid runs after all headers and visibility are set. Each grid is passed its own
            // key, this.Name for the main grid and this.Name + "grdSub" for the sub grid.
            Xt_BaseBillFun.GetGrid(grdMain, this.Name);
            Xt_BaseBillFun.GetGrid(grdSub, this.Name + "grdSub");

            //列表表头
            grdSub.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The list grid has its own key, this.Name + "grdList", so its settings are kept apart
            // from the other two grids.
            Xt_BaseBillFun.initGridList(grdList, this.Name + "grdList");
        }

        /// <summary>
        /// Recomputes derived values for one main-grid row. Only tag 0 does anything, and it writes
        /// the box count into CQtyOrangeCol; any other tag leaves the row unchanged.
        /// </summary>
        private void RowCount(int sRow,int sTag)
        {
            if (sTag == 0)
            {
                double sHQty = 0;
                if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[CMinPack].Value) == 0)
                {
                    sHQty = 0;
                }
                else
                {
                    // Box count is quantity divided by minimum pack size, rounded up so a
                    // part-filled box still counts as a whole box. For example, 25 at 10 per pack
                    // gives 2.5, which becomes 3. A pack size of zero gives zero boxes instead of
                    // dividing by zero.
                    sHQty = ClsPub.isDoule(grdMain.Rows[sRow].Cells[CQty].Value) / ClsPub.isDoule(grdMain.Rows[sRow].Cells[CMinPack].Value);
                }
                // Ceiling leaves whole numbers as they are, so 20 at 10 per pack stays 2. A zero
                // pack size also stays 0.
                sHQty = Math.Ceiling(sHQty);
                grdMain.Rows[sRow].Cells[CQtyOrangeCol].Value = sHQty;
            }
        }

        /// <summary>
        /// 检查单元格(该方法不处理单元格数据状态,处理后单元格状态会置为被编辑状态)
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            // Returning false for the material and unit ID columns leaves the row unmarked and the
            // edit status untouched. Every other column marks the row as changed and clears the
            // grid's edit status.
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            if (iCol == CMaterCol)
            {
                return false;
            }
            else if (iCol == CUnitIDCol)
            {
                return false;
            }
            grdMain.Rows[iRow].Cells[0].Value = "*";
            // EditStatus is set to false after the row is marked. Sub_GridKey sets it back to true
            // before it fills any cells.
            oSumGrid.EditStatus = false;
            return true;
        }
        //是否空行
        private bool IsNullRow(int Row)
        {
            // A row counts as empty by looking only at column 6, the material ID column.
            return Xt_BaseBillFun.IsNullRow(Row, CMaterIDCol, grdMain);
        }
        private bool CheckGridRow(int Row)
        {
            Cell oCell = new Cell();
            int i = 0;
            for (i = 0; i < grdMain.ColumnCount; i++)
            {
                oCell.Row = Row;
                oCell.Col = i;
            }
            return true;
        }
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, System.Windows.Forms.DataGridViewTextBoxEditingControl oEdit)
        {
            DataSet oSet = new DataSet();
            DataSet oSet1 = new DataSet();

            long sItemID = 0;
            long sAuxPropID = 0;
            long sHOrgID = -1;
            string wherepart = "";

            ClsGy_ORGANIZATIONS_View oView2 = new ClsGy_ORGANIZATIONS_View();
            // The organisation is found by the name shown in the combo box, so it is resolved
            // again on every key press. If the lookup fails, sHOrgID stays -1 and the method stops
            // before any lookup.
            if (oView2.GetInfoByName(cmbHOrgID.Text))
            {
                sHOrgID = oView2.omodel.HItemID;
            }
            if (sHOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return;
            }

            // 商品
            ClsIF_Material_View oView = new ClsIF_Material_View();
            //属性
            ClsIF_Unit_View oView3 = new ClsIF_Unit_View();
            ClsIF_Property_View oView4 = new ClsIF_Property_View();
            // The lookups run only while grdStatus is true. The organisation check above still
            // runs first and can show its message even when the grid is not editable.
            if (!grdStatus) return;
            oSumGrid.EditStatus = true;


            // 118 and 117 are the Windows key codes for F7 and F6. Only F7 opens a lookup, and F6
            // is caught but does nothing.
            switch (sKeyCode)
            {
                case 118: //功能键 F7
                    switch (sCol)
                    {
                        case CMaterCol:
                            oView.WherePart = "";
                            // Material choices are limited to those whose HUSEORGID is the
                            // selected organisation.
                            wherepart = " and HUSEORGID = " + sHOrgID.ToString();
                            if (oView.RefreshViewForBig(wherepart))
                            {
                                // The chosen material is loaded again by its ID before the row is
                                // filled. If that load fails, the row is cleared just as if
                                // nothing had been chosen.
                                if (oView.GetInfoByID(oView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[CMaterIDCol].Value = oView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[CMaterCol].Value = oView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[CMaterNameCol].Value = oView.omodel.HName;
                                    grdMain.Rows[sRow].Cells[CModelCol].Value = oView.omodel.HModel;
                                    // The minimum pack size comes from the material, so choosing a
                                    // new material changes the divisor RowCount uses for the box
                                    // count.
                                    grdMain.Rows[sRow].Cells[CMinPack].Value = oView.omodel.HQtyMin;
                                    // Both the receipt date and the scan date take the header
                                    // date, not today's date.
                                    grdMain.Rows[sRow].Cells[HGetDateCol].Value = dtpHDate.Value.ToShortDateString();
                                    grdMain.Rows[sRow].Cells[HScanBarCodeDateCol].Value = dtpHDate.Value.ToShortDateString();
                                    // The auxiliary property belongs to the previous material, so
                                    // it is cleared whenever the material changes.
                                    grdMain.Rows[sRow].Cells[CAuxPropIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[CAuxPropCol].Value = "";
                                    grdMain.Rows[sRow].Cells[CAuxPropNameCol].Value = "";
                                    // The unit is taken from the material's own unit. If that unit
                                    // cannot be found, the unit cells are cleared instead of
                                    // keeping the previous material's unit.
                                    if (oView3.GetInfoByID(oView.omodel.HUnitID))
                                    {
                                        grdMain.Rows[sRow].Cells[CUnitIDCol].Value = oView3.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[CUnitCol].Value = oView3.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[CUnitNameCol].Value = oView3.omodel.HName;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[CUnitIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[CUnitCol].Value = "";
                                        grdMain.Rows[sRow].Cells[CUnitNameCol].Value = "";
                                    }
                                    ((TextBox)oEdit).Text = oView.omodel.HNumber;
                                }
                                else
                                {
                                    // Every field that depends on the material is reset, including
                                    // a minimum pack of 0. A later box count for this row will
                                    // then be 0.
                                    grdMain.Rows[sRow].Cells[CMaterIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[CMaterCol].Value = "";
                                    grdMain.Rows[sRow].Cells[CMaterNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[CModelCol].Value = "";
                                    grdMain.Rows[sRow].Cells[CMinPack].Value =  0;
                                    grdMain.Rows[sRow].Cells[CUnitIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[CUnitCol].Value = "";
                                    grdMain.Rows[sRow].Cells[CUnitNameCol].Value = "";
                                    grdMain.Rows[sRow].Cells[CAuxPropIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[CAuxPropCol].Value = "";
                                    grdMain.Rows[sRow].Cells[CAuxPropNameCol].Value = "";
                                }
                            }
                            else
                            {
                                // This is the same reset as above, for when the material list is
                                // closed without a choice.
                                grdMain.Rows[sRow].Cells[CMaterIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[CMaterCol].Value = "";
                                grdMain.Rows[sRow].Cells[CMaterNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[CModelCol].Value = "";
                                grdMain.Rows[sRow].Cells[CMinPack].Value =  0;
                                grdMain.Rows[sRow].Cells[CUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[CUnitCol].Value = "";
                                grdMain.Rows[sRow].Cells[CUnitNameCol].Value = "";
                                grdMain.Rows[sRow].Cells[CAuxPropIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[CAuxPropCol].Value = "";
                                grdMain.Rows[sRow].Cells[CAuxPropNameCol].Value = "";
                            }
                            break;
                        case CUnitCol: //计量单位
                            oView3.WherePart = "";
                            if (oView3.RefreshView())
                            {
                                // Only the unit cells change here. The material and its minimum
                                // pack are left as they are.
                                grdMain.Rows[sRow].Cells[CUnitIDCol].Value = oView3.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[CUnitCol].Value = oView3.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[CUnitNameCol].Value = oView3.oModel.HName;
                                EditingControl.Text = oView3.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[CUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[CUnitCol].Value = "";
                                grdMain.Rows[sRow].Cells[CUnitNameCol].Value = "";
                            }
                            break;
                        case HDeptCol:
                            // The department lookup writes the ID, code and name columns. The
                            // editor text is then set from the code cell so that ending the edit
                            // writes back the chosen code rather than what was typed.
                            BLL.ClsBaseSelect_InterFace.SetGridByDept(grdMain, sRow, HDeptIDCol, HDeptCol, HDeptNameCol);
                            ((TextBox)oEdit).Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HDeptCol].Value);
                            break;
                        case HCusCol:
                            // Same pattern as the department lookup, for the customer ID, code and
                            // name columns.
                            BLL.ClsBaseSelect_InterFace.SetGridByCus(grdMain, sRow, HCusIDCol, HCusCol, HCusNameCol);
                            ((TextBox)oEdit).Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HCusCol].Value);
                            break;
                        case HGetDateCol:
                            // The date picked is written into the receipt date cell, and the
                            // editor is synced with it for the same reason as the lookups above.
                            BLL.ClsPub_BLL.Sub_SelectDate(grdMain, sRow, HGetDateCol);
                            ((TextBox)oEdit).Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HGetDateCol].Value);
                            break;
                        case CAuxPropCol:
                            oView4.WherePart = "";
                            if (ERPMode == "CLOUD")
                            {
                                // In CLOUD mode, properties are limited to the material number of
                                // the row holding the grid's current cell. Single quotes are
                                // doubled so the number stays one SQL string literal.
                                wherepart = " and HMaterNumber = '" + ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[CMaterCol].Value).Replace("'", "''") + "'";
                            }
                            else
                            {
                                // Outside CLOUD mode, every property is offered whatever the
                                // material.
                                wherepart = "";
                            }
                            // When no property is chosen, the ID is reset to 0 and the code and
                            // name to empty, which is the same "no property" state a material
                            // change leaves behind.
                            if (oView4.RefreshView(wherepart))
                            {
                                grdMain.Rows[sRow].Cells[CAuxPropIDCol].Value = oView4.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[CAuxPropCol].Value = oView4.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[CAuxPropNameCol].Value = oView4.oModel.HName;
                                ((TextBox)oEdit).Text = oView4.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[CAuxPropIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[CAuxPropCol].Value = "";
                                grdMain.Rows[sRow].Cells[CAuxPropNameCol].Value = "";
                            }
                            break;
                        default:
                            break;
                    }
                    bc.Enabled = true;
                    break;
                case 117: //功能键 F6
                    break;           
            }
        }

        /// <summary>
        /// Opens the source bill list chosen in the source bill type combo box, and passes the
        /// lines the user selects to FillSelectData.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, System.EventArgs e)
        {
            ClsGy_ORGANIZATIONS_View oView = new ClsGy_ORGANIZATIONS_View();
            // The organisation is stored in the HOrgID field here, not in a local variable, and
            // every branch below uses it to filter its list.
            if (oView.GetInfoByName(cmbHOrgID.Text))
            {
                HOrgID = oView.omodel.HItemID;
            }
            if (HOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return;
            }

            //生产订单
            if (cmbSourceBillType.Text.Trim() == "生产订单")
            {
                // HOrgID is a number, so it is appended directly to build the filter on the source
                // bill list.
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IFCLD_ICMOList oBill = new Cls_S_IFCLD_ICMOList();
                if (oBill.Refresh(sWhere))
                {
                    // Lines are filled only when Refresh returns true. If the list is cancelled or
                    // fails, the grid is left as it is.
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
            //生产汇报单
            else if (cmbSourceBillType.Text.Trim() == "生产汇报单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();                
                Cls_S_IF_ICMOReportBillList oBill = new Cls_S_IF_ICMOReportBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }                
            }
            //收料通知单
            else if (cmbSourceBillType.Text.Trim() == "收料通知单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();                             
                Cls_S_IF_POInStockBillList oBill = new Cls_S_IF_POInStockBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                } 
            }
            //采购订单
            else if (cmbSourceBillType.Text.Trim() == "采购订单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();                
                Cls_S_IF_POOrderBillList oBill = new Cls_S_IF_POOrderBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
            //委外订单
            else if (cmbSourceBillType.Text.Trim() == "委外订单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();                
                Cls_S_IF_EntrustOrderBillList oBill = new Cls_S_IF_EntrustOrderBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
            //采购入库单
            else if (cmbSourceBillType.Text.Trim() == "采购入库单")
            {
                // Purchase receipts use an empty filter, so they are not limited to the selected
                // organisation, unlike the order-type sources above.
                string sWhere = "";
                Cls_S_IF_POStockInBillList oBill = new Cls_S_IF_POStockInBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
            //倒箱单
            else if (cmbSourceBillType.Text.Trim() == "倒箱单")
            {
                // Change box bills also use an empty filter and are not limited by organisation.
                string sWhere = "";
                Cls_S_IF_ChangeBoxBillList oBill = new Cls_S_IF_ChangeBoxBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
            //退货通知单表头
            else if (cmbSourceBillType.Text.Trim() == "退货通知单")
            {
                // Return notices also use an empty filter and are not limited by organisation.
                string sWhere = "";
                Cls_S_IF_SeOutStockBackBillList oBill = new Cls_S_IF_SeOutStockBackBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
            //其他入库（含调整单）表头
            else if (cmbSourceBillType.Text.Trim() == "其他入库单")
            {
                // Other receipts, including adjustment bills, are limited to the selected
                // organisation.
                string sWhere = " and HOrgID =" + HOrgID.ToString();                
                Cls_S_IF_OtherInBillList oBill = new Cls_S_IF_OtherInBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
            //直接调拨单表头
            else if (cmbSourceBillType.Text.Trim() == "直接调拨单")
            {
                // Direct transfers are limited to the selected organisation.
                string sWhere = " and HOrgID =" + HOrgID.ToString();

                Cls_S_IF_MoveStockBillList oBill = new Cls_S_IF_MoveStockBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
            //采购退料单表头
            else if (cmbSourceBillType.Text.Trim() == "采购退料单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_POStockInBackBillList oBill = new Cls_S_IF_POStockInBackBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
            //生产退料单表头
            else if (cmbSourceBillType.Text.Trim() == "生产退料单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_MateOutBackBillList oBill = new Cls_S_IF_MateOutBackBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
            //组装拆卸单表头
            else if (cmbSourceBillType.Text.Trim() == "组装拆卸单")
            {
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IF_PackageDismantleBillList oBill = new Cls_S_IF_PackageDismantleBillList();
                if (oBill.Refresh(sWhere))
                {
                    FillSelectData(oBill.oBillSelectColl);
                }
            }
        }       
    }
}
