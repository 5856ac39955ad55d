/*
 * Sets up and drives the two grids of the barcode bill form: grdMain holds the source lines and
 * grdSub lists the barcodes. initGrid sizes both grids, sets their headers and hidden columns, and
 * puts checkbox cells in the give-away columns. It then hands the layout to the Xt_BaseBillFun
 * helpers and ends by setting up grdList. RowCount derives the box count of a grdMain row from its
 * quantity and minimum pack size. Sub_GridKey fills the code columns of a row through F7 lookups,
 * and cmdSourceBillNo_Click loads source bills into the form through FillSelectData. They share
 * the grids, oSumGrid.EditStatus, grdStatus and the organisation picked in cmbHOrgID.
 */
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
        /// <summary>
        /// Fixed order: clear rows, set the column count, call initGridFst, then set headers and
        /// hidden columns and swap in checkbox cells. initGridLast runs next, then the same steps
        /// for grdSub. GetGrid runs for both grids and initGridList for grdList. Each step indexes
        /// columns that only exist once the matching ColumnCount line has run.
        /// </summary>
        private void initGrid()
        {
            // Rows are cleared before the column counts change. The checkbox loops further down
            // only touch rows that exist when they run.
            grdMain.RowCount = 0;
            grdSub.RowCount = 0;
            // The main grid columns are addressed by the column constants, indexes 0 to 62. The
            // count must be set before initGridFst and before any header or visibility line, or
            // those indexes will be out of range.
            grdMain.ColumnCount = 63;
            // Runs after the 63 columns exist and before any header line. For these columns, a
            // header or visibility set by this call is replaced by the lines below.
            Xt_BaseBillFun.initGridFst(grdMain, this.Name);

            grdMain.Columns[HSnoCol].HeaderText = "序号";
            grdMain.Columns[HMainIDCol].HeaderText = "源单主ID";
            grdMain.Columns[HSubIDCol].HeaderText = "源单子ID";
            grdMain.Columns[HBillNoCol].HeaderText = "源单单号";
            grdMain.Columns[HBillTypeCol].HeaderText = "单据类型";
            grdMain.Columns[CMaterIDCol].HeaderText = "物料ID";
            grdMain.Columns[CMaterCol].HeaderText = "物料代码";
            grdMain.Columns[CMaterNameCol].HeaderText = "物料名称";
            grdMain.Columns[CModelCol].HeaderText = "规格型号";
            grdMain.Columns[HModelCol].HeaderText = "自定义规格";
            grdMain.Columns[HPinfanCol].HeaderText = "品番";
            grdMain.Columns[HPinfanBarCodeCol].HeaderText = "HPinfanBarCode";
            grdMain.Columns[CAuxPropIDCol].HeaderText = "辅助属性ID";
            grdMain.Columns[CAuxPropCol].HeaderText = "辅助属性代码";
            grdMain.Columns[CAuxPropNameCol].HeaderText = "辅助属性名称";
            grdMain.Columns[CUnitIDCol].HeaderText = "计量单位ID";
            grdMain.Columns[CUnitCol].HeaderText = "计量单位代码";
            grdMain.Columns[CUnitNameCol].HeaderText = "计量单位名称";
            grdMain.Columns[HBarCodeTypeCol].HeaderText = "条码类型";
            grdMain.Columns[HBatchManagerCol].HeaderText = "是否启用批次";
            grdMain.Columns[HBatchNoCol].HeaderText = "批号";
            grdMain.Columns[CGiveAwayFlag].HeaderText = "是否赠品";
            grdMain.Columns[CQty].HeaderText = "数量";
            grdMain.Columns[CMinPack].HeaderText = "最小包装数";
            // Column 25 is addressed by a literal index and has no constant. The same index
            // appears as the string "25" in sCols, so both places must change together if the
            // columns are renumbered.
            grdMain.Columns[25].HeaderText = "外箱数";
            grdMain.Columns[CQtyOrangeCol].HeaderText = "箱数";
            grdMain.Columns[HSupIDCol].HeaderText = "供应商ID";
            grdMain.Columns[HSupNumberCol].HeaderText = "供应商代码";
            grdMain.Columns[HSupNameCol].HeaderText = "供应商";
            grdMain.Columns[HDeptIDCol].HeaderText = "车间ID";
            grdMain.Columns[HDeptCol].HeaderText = "车间代码";
            grdMain.Columns[HDeptNameCol].HeaderText = "车间";
            grdMain.Columns[HWhIDCol].HeaderText = "仓库ID";
            grdMain.Columns[HWhNumberCol].HeaderText = "仓库代码";
            grdMain.Columns[HWhNameCol].HeaderText = "仓库";
            grdMain.Columns[HSPIDCol].HeaderText = "仓位ID";
            grdMain.Columns[HSPNumberCol].HeaderText = "仓位代码";
            grdMain.Columns[HSPNameCol].HeaderText = "仓位";
            grdMain.Columns[HInstructNoCol].HeaderText = "指令单号";
            grdMain.Columns[HSeOrderBillNoCol].HeaderText = "销售订单号";
            // Column 49 is also addressed by a literal index. Unlike column 25, it is not in the
            // sCols list passed to initGridLast.
            grdMain.Columns[49].HeaderText = "销售订单行号";
            grdMain.Columns[HGetDateCol].HeaderText = "进料日期";
            grdMain.Columns[HRemarkCol].HeaderText = "备注";
            grdMain.Columns[HMTONoCol].HeaderText = "计划跟踪号";
            grdMain.Columns[HCusIDCol].HeaderText = "客户ID";
            grdMain.Columns[HCusCol].HeaderText = "客户代码";
            grdMain.Columns[HCusNameCol].HeaderText = "客户";
            grdMain.Columns[HCusTypeCol].HeaderText = "客户型号";
            grdMain.Columns[HEndDateCol].HeaderText = "计划完工日期";
            grdMain.Columns[HSourceIDCol].HeaderText = "生产线ID";
            grdMain.Columns[HSourceNumberCol].HeaderText = "生产线代码";
            grdMain.Columns[HSourceNameCol].HeaderText = "生产线";          
            grdMain.Columns[HScanBarCodeDateCol].HeaderText = "日期";
            grdMain.Columns[HInnerBillNoCol].HeaderText = "内部采购订单号";
            grdMain.Columns[HMakerCol].HeaderText = "制单人";
            // HTagCol gets no header because it is hidden. CheckGridCell writes "*" into it to
            // mark a row as edited. HinitQtyCol, the HSource*Col columns, HInstructIDCol and
            // HSeOrderBillIDCol are hidden here too, and none of them has a header set in this
            // method.
            grdMain.Columns[HTagCol].Visible = false;
            grdMain.Columns[HMainIDCol].Visible = false;
            grdMain.Columns[HSubIDCol].Visible = false;
            grdMain.Columns[HBillTypeCol].Visible = false;
            grdMain.Columns[CMaterIDCol].Visible = false;
            grdMain.Columns[HModelCol].Visible = false;
            grdMain.Columns[CAuxPropIDCol].Visible = false;
            grdMain.Columns[CUnitIDCol].Visible = false;
            grdMain.Columns[HinitQtyCol].Visible = false;
            grdMain.Columns[HSupIDCol].Visible = false;
            grdMain.Columns[HSupNumberCol].Visible = false;
            grdMain.Columns[HSupNameCol].Visible = false;
            grdMain.Columns[HDeptIDCol].Visible = false;
            grdMain.Columns[HDeptCol].Visible = false;
            grdMain.Columns[HDeptNameCol].Visible = false;
            grdMain.Columns[HWhIDCol].Visible = false;
            grdMain.Columns[HWhNumberCol].Visible = false;
            grdMain.Columns[HWhNameCol].Visible = false;
            grdMain.Columns[HSPIDCol].Visible = false;
            grdMain.Columns[HSPNumberCol].Visible = false;
            grdMain.Columns[HSPNameCol].Visible = false;
            grdMain.Columns[HSourceInterIDCol].Visible = false;
            grdMain.Columns[HSourceEntryIDCol].Visible = false;
            grdMain.Columns[HSourceBillNoCol].Visible = false;
            grdMain.Columns[HSourceBillTypeCol].Visible = false;
            grdMain.Columns[HInstructIDCol].Visible = false;
            grdMain.Columns[HInstructNoCol].Visible = false;
            grdMain.Columns[HSeOrderBillIDCol].Visible = false;
            grdMain.Columns[HBarCodeTypeCol].Visible = false;
            grdMain.Columns[HBatchManagerCol].Visible = false;
            // The Pinfan columns and HCusTypeCol get headers above but are hidden here, so their
            // headers only show if a later step makes them visible.
            grdMain.Columns[HPinfanCol].Visible = false;
            grdMain.Columns[HPinfanBarCodeCol].Visible = false;
            grdMain.Columns[HCusIDCol].Visible = false;
            grdMain.Columns[HCusTypeCol].Visible = false;
            grdMain.Columns[HEndDateCol].Visible = false;
            grdMain.Columns[HSourceIDCol].Visible = false;
            grdMain.Columns[HSourceNumberCol].Visible = false;
            grdMain.Columns[HSourceNameCol].Visible = false;
          
            // Builds a comma-separated list of column indexes for initGridLast, together with the
            // quantity column in sDotCols. The literal 25 is, by the header above, the outer box
            // count, which has no column constant. It must be changed by hand if that column moves.
            string[] sCols = new string[] { CQty.ToString(), ",", CMinPack.ToString(), ",", CMaterCol.ToString(), ",", CAuxPropCol.ToString(), ",", CUnitCol.ToString(), ",", HSeOrderBillNoCol.ToString(), ",", HBatchNoCol.ToString(), ",", HCusCol.ToString(),
            ",", "25", ",", HRemarkCol.ToString()};
            // string.Concat adds no separators of its own, so the commas in the array are the only
            // ones. The result lists ten indexes, with 25 and the remark column last, and has no
            // trailing comma.
            string sTxtCols = string.Concat(sCols);
            // Holds one index and no comma: only the quantity column is passed in this second
            // list.
            string sDotCols = CQty.ToString();
           


        // Replaces the CGiveAwayFlag cell of each existing row with a two-state checkbox set to 0
        // and centred. The column's own cell type is unchanged, so rows added after this loop do
        // not get these cells from here.
        for (int i = 0; i < grdMain.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell oGiveAwayCell = new DataGridViewCheckBoxCell();
                oGiveAwayCell.ThreeState = false;
                oGiveAwayCell.Value = 0;
                oGiveAwayCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter; ;
                grdMain.Rows[i].Cells[CGiveAwayFlag] = oGiveAwayCell;
            }

            // Takes the two index lists and oSumGrid. It runs before any grdSub column exists, so
            // it works only from what is passed in here.
            Xt_BaseBillFun.initGridLast(sTxtCols,sDotCols,oSumGrid);
            //条码盒条码表体显示
            //单据表体
            grdSub.ColumnCount = 60;
            // grdSub gets 60 columns before initGridFst and before its header lines, for the same
            // reason as grdMain: every grdSub column constant must be below 60.
            Xt_BaseBillFun.initGridFst(grdSub, this.Name);

           
            // HSelectCol and HTMCol get headers first and are not hidden below. Neither is the
            // quantity column, so they stay visible.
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
            grdSub.Columns[HSeOrderBillNo2Col].HeaderText = "销售订单号";
            grdSub.Columns[HSeOrderSEQ2Col].HeaderText = "销售订单行号";
            grdSub.Columns[HBarcodeNoCol].HeaderText = "托号";
            grdSub.Columns[HBarcodeQtysCol].HeaderText = "总托数";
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
            // HEntryID2Col is not in the hidden list below, so this row-number column stays
            // visible in grdSub.
            grdSub.Columns[HEntryID2Col].HeaderText = "行号";
            
            // Hides the ID columns, the print count, HWeiCol, the HBarcodeNoCol and
            // HBarcodeQtysCol columns, and most supplier, dept, warehouse, location, customer and
            // source columns. HInstructID2Col and HSeOrderBillID2Col are hidden without a header
            // set in this method.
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
            grdSub.Columns[HBarcodeNoCol].Visible = false;
            grdSub.Columns[HBarcodeQtysCol].Visible = false;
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


            // Same checkbox swap as for grdMain, on HGiveAwayFlag2Col. It only affects the grdSub
            // rows present at this point.
            for (int i = 0; i < grdSub.Rows.Count; i++)
            {
                DataGridViewCheckBoxCell oGiveAwayCell = new DataGridViewCheckBoxCell();
                oGiveAwayCell.ThreeState = false;
                oGiveAwayCell.Value = 0;
                oGiveAwayCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grdSub.Rows[i].Cells[HGiveAwayFlag2Col] = oGiveAwayCell;
            }
            // Runs after all headers and visibility lines. The two grids are passed different
            // names, this.Name and this.Name + "grdSub", so their settings are keyed apart.
            Xt_BaseBillFun.GetGrid(grdMain, this.Name);
            Xt_BaseBillFun.GetGrid(grdSub, this.Name + "grdSub");

            //列表表头
            grdSub.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // grdList is set up last, by initGridList instead of initGridFst/GetGrid, under the
            // name this.Name + "grdList".
            Xt_BaseBillFun.initGridList(grdList, this.Name + "grdList");
        }

        /// <summary>
        /// Acts only when sTag is 0; any other tag leaves the row unchanged. Writes
        /// ceiling(quantity / minimum pack) into CQtyOrangeCol of row sRow. For example, quantity
        /// 25 with pack size 10 gives 2.5, rounded up to 3 boxes, while quantity 20 gives exactly
        /// 2.
        /// </summary>
        private void RowCount(int sRow,int sTag)
        {
            if (sTag == 0)
            {
                double dBoxQty = 0;
                // When isDoule gives 0 for the pack size, the box count is set to 0 instead of
                // dividing by zero. A row whose pack size was cleared to 0 by a failed material
                // lookup therefore shows 0 boxes.
                if (ClsPub.isDoule(grdMain.Rows[sRow].Cells[CMinPack].Value) == 0)
                {
                    dBoxQty = 0;
                }
                else
                {
                    dBoxQty = ClsPub.isDoule(grdMain.Rows[sRow].Cells[CQty].Value) / ClsPub.isDoule(grdMain.Rows[sRow].Cells[CMinPack].Value);
                }
                // Any part box counts as a whole box.
                dBoxQty = Math.Ceiling(dBoxQty);
                grdMain.Rows[sRow].Cells[CQtyOrangeCol].Value = dBoxQty;
            }
        }

        /// <summary>
        /// 检查单元格(该方法不处理单元格数据状态,处理后单元格状态会置为被编辑状态)
        /// </summary>
        public bool CheckGridCell(Cell oCell)
        {
            int iRow = oCell.Row;
            int iCol = oCell.Col;
            // The material code and unit ID columns return false before the row is marked. Every
            // other column marks the row and returns true.
            if (iCol == CMaterCol)
            {
                return false;
            }
            else if (iCol == CUnitIDCol)
            {
                return false;
            }
            // The "*" in the hidden HTagCol flags the row as edited. EditStatus is then set to
            // false; Sub_GridKey sets it back to true.
            grdMain.Rows[iRow].Cells[HTagCol].Value = "*";
            oSumGrid.EditStatus = false;
            return true;
        }
        //是否空行
        private bool IsNullRow(int Row)
        {
            // A row counts as empty or not by its CMaterIDCol cell only. The other columns are not
            // consulted here.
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
        /// <summary>
        /// The organisation is resolved from cmbHOrgID before the grdStatus check, so a bad
        /// organisation shows its message even when the grid is not editable. sHOrgID is a local
        /// value and does not change the HOrgID field used by cmdSourceBillNo_Click.
        /// </summary>
        private void Sub_GridKey(int sKeyCode, int sRow, int sCol, System.Windows.Forms.DataGridViewTextBoxEditingControl oEdit)
        {
            long sHOrgID = -1;
            string wherepart = "";

            ClsGy_ORGANIZATIONS_View oView = new ClsGy_ORGANIZATIONS_View();
            if (oView.GetInfoByName(cmbHOrgID.Text))
            {
                sHOrgID = oView.omodel.HItemID;
            }
            if (sHOrgID == -1)
            {
                MessageBox.Show("选择组织有错误！");
                return;
            }

            // 商品
            ClsIF_Material_View oMaterView = new ClsIF_Material_View();
            //属性
            ClsIF_Unit_View oUnitView = new ClsIF_Unit_View();
            ClsIF_Property_View oPropView = new ClsIF_Property_View();
            // When grdStatus is false, the method returns without changing EditStatus or any cell.
            if (!grdStatus) return;
            oSumGrid.EditStatus = true;


            // Only F7 opens a lookup; F6 is caught but does nothing.
            switch (sKeyCode)
            {
                case (int)Keys.F7: //功能键 F7
                    switch (sCol)
                    {
                        // The material list is limited to the resolved organisation through
                        // HUSEORGID. The chosen item is then read again by its ID through
                        // GetInfoByID. Only if that read succeeds are code, name, model, minimum
                        // pack, both date columns and the unit filled from it.
                        case CMaterCol:
                            oMaterView.WherePart = "";
                            wherepart = " and HUSEORGID = " + sHOrgID.ToString();
                            if (oMaterView.RefreshViewForBig(wherepart))
                            {
                                if (oMaterView.GetInfoByID(oMaterView.oModel.HItemID))
                                {
                                    grdMain.Rows[sRow].Cells[CMaterIDCol].Value = oMaterView.omodel.HItemID.ToString();
                                    grdMain.Rows[sRow].Cells[CMaterCol].Value = oMaterView.omodel.HNumber;
                                    grdMain.Rows[sRow].Cells[CMaterNameCol].Value = oMaterView.omodel.HName;
                                    grdMain.Rows[sRow].Cells[CModelCol].Value = oMaterView.omodel.HModel;
                                    grdMain.Rows[sRow].Cells[CMinPack].Value = oMaterView.omodel.HQtyMin;
                                    grdMain.Rows[sRow].Cells[HGetDateCol].Value = dtpHDate.Value.ToShortDateString();
                                    grdMain.Rows[sRow].Cells[HScanBarCodeDateCol].Value = dtpHDate.Value.ToShortDateString();
                                    // The auxiliary property is cleared whenever a new material is
                                    // chosen, so a property picked for the previous material does
                                    // not stay on the row.
                                    grdMain.Rows[sRow].Cells[CAuxPropIDCol].Value = 0;
                                    grdMain.Rows[sRow].Cells[CAuxPropCol].Value = "";
                                    grdMain.Rows[sRow].Cells[CAuxPropNameCol].Value = "";
                                    // The unit is looked up from the material's HUnitID. If that
                                    // lookup fails, the unit columns are set to 0 and empty text
                                    // while the material columns stay filled.
                                    if (oUnitView.GetInfoByID(oMaterView.omodel.HUnitID))
                                    {
                                        grdMain.Rows[sRow].Cells[CUnitIDCol].Value = oUnitView.omodel.HItemID.ToString();
                                        grdMain.Rows[sRow].Cells[CUnitCol].Value = oUnitView.omodel.HNumber;
                                        grdMain.Rows[sRow].Cells[CUnitNameCol].Value = oUnitView.omodel.HName;
                                    }
                                    else
                                    {
                                        grdMain.Rows[sRow].Cells[CUnitIDCol].Value = 0;
                                        grdMain.Rows[sRow].Cells[CUnitCol].Value = "";
                                        grdMain.Rows[sRow].Cells[CUnitNameCol].Value = "";
                                    }
                                    // The editing control's text is what the cell receives when
                                    // editing ends. Setting it to the chosen code keeps the typed
                                    // text from replacing the looked-up value.
                                    oEdit.Text = oMaterView.omodel.HNumber;
                                }
                                else
                                {
                                    // Both a failed re-read and a cancelled lookup clear every
                                    // material-derived column, including the pack size (0) and the
                                    // unit and property columns. The two date columns keep their
                                    // values.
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
                        // The unit list is opened with no filter. On success the code goes into
                        // EditingControl.Text rather than the oEdit parameter the other cases use.
                        case CUnitCol: //计量单位
                            oUnitView.WherePart = "";
                            if (oUnitView.RefreshView())
                            {
                                grdMain.Rows[sRow].Cells[CUnitIDCol].Value = oUnitView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[CUnitCol].Value = oUnitView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[CUnitNameCol].Value = oUnitView.oModel.HName;
                                EditingControl.Text = oUnitView.oModel.HNumber;
                            }
                            else
                            {
                                grdMain.Rows[sRow].Cells[CUnitIDCol].Value = 0;
                                grdMain.Rows[sRow].Cells[CUnitCol].Value = "";
                                grdMain.Rows[sRow].Cells[CUnitNameCol].Value = "";
                            }
                            break;
                        // The dept and customer cases hand the row and the ID, code and name
                        // column indexes to the shared BLL helpers. They then copy the resulting
                        // code back into the editing control.
                        case HDeptCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByDept(grdMain, sRow, HDeptIDCol, HDeptCol, HDeptNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HDeptCol].Value);
                            break;
                        case HCusCol:
                            BLL.ClsBaseSelect_InterFace.SetGridByCus(grdMain, sRow, HCusIDCol, HCusCol, HCusNameCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HCusCol].Value);
                            break;
                        // The date picker writes into HGetDateCol. The chosen value is then copied
                        // into the editing control like the codes above.
                        case HGetDateCol:
                            BLL.ClsPub_BLL.Sub_SelectDate(grdMain, sRow, HGetDateCol);
                            oEdit.Text = ClsPub.isStrNull(grdMain.Rows[sRow].Cells[HGetDateCol].Value);
                            break;
                        case CAuxPropCol:
                            oPropView.WherePart = "";
                            if (ERPMode == "CLOUD")
                            {
                                // In CLOUD mode, properties are limited to the material code of
                                // the row of grdMain.CurrentCell, not of sRow, with single quotes
                                // doubled inside the literal. In any other mode no filter is
                                // applied.
                                wherepart = " and HMaterNumber = '" + ClsPub.isStrNull(grdMain.Rows[grdMain.CurrentCell.RowIndex].Cells[CMaterCol].Value).Replace("'", "''") + "'";
                            }
                            else
                            {
                                wherepart = "";
                            }
                            if (oPropView.RefreshView(wherepart))
                            {
                                grdMain.Rows[sRow].Cells[CAuxPropIDCol].Value = oPropView.oModel.HItemID.ToString();
                                grdMain.Rows[sRow].Cells[CAuxPropCol].Value = oPropView.oModel.HNumber;
                                grdMain.Rows[sRow].Cells[CAuxPropNameCol].Value = oPropView.oModel.HName;
                                oEdit.Text = oPropView.oModel.HNumber;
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
                    // Set after every F7 press, including columns that fall through to the default
                    // case with no lookup.
                    bc.Enabled = true;
                    break;
                case (int)Keys.F6: //功能键 F6
                    break;           
            }
        }

        /// <summary>
        /// Resolves the organisation into the HOrgID field. If the name lookup fails, HOrgID keeps
        /// whatever value it held before, so the -1 check only stops the click when no value other
        /// than -1 has been stored there.
        /// </summary>
        private void cmdSourceBillNo_Click(object sender, System.EventArgs e)
        {
            ClsGy_ORGANIZATIONS_View oView = new ClsGy_ORGANIZATIONS_View();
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
                string sWhere = " and HOrgID =" + HOrgID.ToString();
                Cls_S_IFCLD_ICMOList oBill = new Cls_S_IFCLD_ICMOList();
                if (oBill.Refresh(sWhere))
                {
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
                // This branch and the next two pass an empty where part, so their lists are not
                // limited by organisation.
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
                // Same HOrgID filter as the branches above. The list class differs per type, but
                // every branch passes the same oBillSelectColl member to FillSelectData.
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
