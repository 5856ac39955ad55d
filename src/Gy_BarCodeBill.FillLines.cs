/*
 * Fills the barcode form's main grid from chosen source lines and handles the grid's edit, scroll
 * and preview events. FillSelectData adds one row per BillSelect item and queries the view that
 * matches its BillType code. It then hands the first result row to one of four Sub_WriteInForm*
 * writers. Each writer copies view columns into that row, sets the container count, locks cells
 * through initGridLast, enables Save and calls RowCount for the row. SetSumGrid keeps oSumGrid in
 * step with grdMain after fills, edits, cell leaves, width changes and scrolls. Preview needs
 * barcodes in grdSub and a template chosen in Gy_OpenTmp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BLL;
using DBUtility;
using Model;
using Pub_Class;

namespace WarM
{
    public partial class Gy_BarCodeBill : Form
    {
        //获取关联档案的数据
        private void FillSelectData(List<BillSelect> oList)
        {
            // The lock stays on while every selected line is written and is released only at the
            // end, so the sum grid is refreshed once for the whole fill instead of once per row.
            oSumGrid.Changelock = true;
            // Rows are addressed as Rows[i] with i counting from 0, which points at the added row
            // only if initGrid leaves grdMain with no rows.
            initGrid();
            DataSet oDs;
            // i is raised once for every selected item and used as the grid row index, so it
            // matches the row just added only while each item hits exactly one of the branches
            // below.
            int i = -1;
            // With an empty list no row is added, but the lock is still released and SetSumGrid
            // still runs after the loop.
            foreach (BillSelect oItem in oList)
            {
                i++;
                // BillType is compared as an exact string in separate if blocks. All listed codes
                // differ, so at most one block runs for an item.
                if (oItem.BillType == "3710")
                {
                    // The row is added before the query, so it already sits at index i when the
                    // writer fills it.
                    grdMain.Rows.Add();
                    // The writer sets the same * tag again on this row.
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    // The view is filtered by header and entry id. Each Sub_WriteInForm* reads
                    // only the first returned row, so an empty result makes the writer throw.
                    oDs = oCn.RunProcReturn("select * from h_v_IFCLD_ICMOList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IFCLD_ICMOList");
                    // Only type 3710 uses Sub_WriteInForm, the writer that also fills customer,
                    // item number, production line and planned completion date, and locks cell 25.
                    Sub_WriteInForm(oDs.Tables[0], i);
                }
                if (oItem.BillType == "3711")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    // Types 3711, 1103, 1102, 1601, 1201, 1403, 1203, 1207, 1239, 1244 and 1255
                    // all go through Sub_WriteInForm1; only the view they read differs.
                    oDs = oCn.RunProcReturn("select * from h_v_IF_ICMOReportList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_ICMOReportList");
                    // Which supplier, customer or warehouse fields Sub_WriteInForm1 adds depends
                    // on the cmbSourceBillType text, not on this BillType.
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }

                if (oItem.BillType == "1103")  //采购入库
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCn.RunProcReturn("select * from h_v_IF_POInStockList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_POInStockList");
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }
                if (oItem.BillType == "1102")   //采购订单
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCn.RunProcReturn("select * from h_v_IF_POOrderList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_POOrderList");
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }
                if (oItem.BillType == "1601")   //委外订单
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCn.RunProcReturn("select * from h_v_IF_EntrustOrderList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_EntrustOrderList");
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }
                if (oItem.BillType == "1201") //采购收料通知单
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCn.RunProcReturn("select * from h_v_IF_POStockInList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_POStockInList");
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }
                if (oItem.BillType == "1240") //现场集装盒
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    // Type 1240 is the only one written by Sub_WriteInForm3. It reads 可生成条码数量
                    // instead of 未生成条码数量 and gets the pack size from a stored procedure.
                    oDs = oCn.RunProcReturn("select * from h_v_IF_ChangeBoxList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_ChangeBoxList");
                    Sub_WriteInForm3(oDs.Tables[0], i);
                }
                if (oItem.BillType == "1403") //销售出库
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCn.RunProcReturn("select * from h_v_IF_SeOutStockBackList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_SeOutStockBackList");
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }
                if (oItem.BillType == "1203") //其他入库单
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCn.RunProcReturn("select * from h_v_IF_OtherInList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_OtherInList");
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }
                if (oItem.BillType == "1207") //移仓单
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCn.RunProcReturn("select * from h_v_IF_MoveStockList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_MoveStockList");
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }
                if (oItem.BillType == "1239") //采购退货
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCn.RunProcReturn("select * from h_v_IF_POStockInBackList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_POStockInBackList");
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }
                if (oItem.BillType == "1244")
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCn.RunProcReturn("select * from h_v_IF_MateOutBackList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_MateOutBackList");
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }
                if (oItem.BillType == "1255")         //拆装单
                {
                    grdMain.Rows.Add();
                    grdMain.Rows[i].Cells[HTagCol].Value = "*";
                    oDs = oCn.RunProcReturn("select * from h_v_IF_PackageDismantleList where hmainid=" + oItem.BillMainID.ToString() + " and hsubid=" + oItem.BillSubID.ToString(), "h_v_IF_PackageDismantleList");
                    Sub_WriteInForm1(oDs.Tables[0], i);
                }
                // Stock lines reuse BillSelect differently: BillMainID is the material, BillSubID
                // the warehouse, and SPID, HAuxPropID, BatchNo and BillNo narrow the lookup to one
                // stock line.
                if (oItem.BillType == "JSKC")       //库存
                {
                    grdMain.Rows.Add();
                    // Only the stock branch calls DoEvents, letting the form handle pending
                    // messages between stock rows.
                    Application.DoEvents();
                    // A null batch or plan tracking number is matched as an empty string, and
                    // single quotes are doubled so the text stays one SQL literal.
                    oDs = oCn.RunProcReturn("select * from h_v_KF_ICInventoryList_IF where hmaterid=" + oItem.BillMainID.ToString() + " and hwhid=" + oItem.BillSubID.ToString() + " and hspid=" + oItem.SPID.ToString() + " and HAuxPropID=" + oItem.HAuxPropID.ToString() + " and 批次='" + (oItem.BatchNo ?? "").Replace("'", "''") + "' and 计划跟踪号='" + (oItem.BillNo ?? "").Replace("'", "''") + "'", "h_v_KF_ICInventoryList_IF");
                    // No "*" is set here as in the other branches; Sub_WriteInForm2 writes it
                    // itself.
                    Sub_WriteInForm2(oDs.Tables[0], i);
                }
            }
            oSumGrid.Changelock = false;
            // This call runs after the loop even when no row was added.
            DBUtility.Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        //写数据到界面(产成品装配单)
        private void Sub_WriteInForm(DataTable oTable, int i)
        {
            // Every value is read from row 0 of oTable; any further rows the view returns are
            // ignored.
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            // Column 22 holds the quantity still without barcodes and can be edited later. Column
            // 56 gets the same value when the row is filled and keeps it.
            grdMain.Rows[i].Cells[CQty].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["未生成条码数量"]);
            grdMain.Rows[i].Cells[HinitQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["未生成条码数量"]);
            grdMain.Rows[i].Cells[HMainIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSubIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            // 单据号 goes into column 4 here. Column 43 receives the same number on the next line;
            // only this writer fills column 43.
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HSourceBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            // 日期 is copied as text from the view, while the stock writer puts in the server date.
            grdMain.Rows[i].Cells[HGetDateCol].Value = oTable.Rows[0]["日期"].ToString();
            // The scan date comes from the header date picker, so all rows of one fill share it.
            grdMain.Rows[i].Cells[HScanBarCodeDateCol].Value = dtpHDate.Value.ToShortDateString();
            // This writer always fills the supplier. Sub_WriteInForm1 fills it only for the
            // purchase-type source bills.
            grdMain.Rows[i].Cells[HSupIDCol].Value = oTable.Rows[0]["hsupid"].ToString();
            grdMain.Rows[i].Cells[HSupNumberCol].Value = oTable.Rows[0]["供应商代码"].ToString();
            grdMain.Rows[i].Cells[HSupNameCol].Value = oTable.Rows[0]["供应商"].ToString();
            grdMain.Rows[i].Cells[HDeptIDCol].Value = oTable.Rows[0]["HDeptID"].ToString();
            grdMain.Rows[i].Cells[HDeptCol].Value = oTable.Rows[0]["部门代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[0]["部门"].ToString();
            // The C* material and unit constants share column numbers with the H* ones (6, 7, 8,
            // 10, 15–17), so both names address the same cells.
            grdMain.Rows[i].Cells[CMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[CMaterCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[CMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[CModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
            grdMain.Rows[i].Cells[CUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[CUnitCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[CUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["备注"].ToString();
            grdMain.Rows[i].Cells[HMTONoCol].Value = oTable.Rows[0]["计划跟踪号"].ToString();

            //把客户带出来
            grdMain.Rows[i].Cells[HCusIDCol].Value = oTable.Rows[0]["HCusID"].ToString();
            grdMain.Rows[i].Cells[HCusCol].Value = oTable.Rows[0]["客户代码"].ToString();
            grdMain.Rows[i].Cells[HCusNameCol].Value = oTable.Rows[0]["客户"].ToString();
            grdMain.Rows[i].Cells[HCusTypeCol].Value = oTable.Rows[0]["客户型号"].ToString();

            grdMain.Rows[i].Cells[HPinfanBarCodeCol].Value = oTable.Rows[0]["HPinfanBarCode"].ToString();
            grdMain.Rows[i].Cells[HPinfanCol].Value = oTable.Rows[0]["HPinfan"].ToString();
            // Only the production line name is filled; its ID and code columns 29 and 30 are not
            // written.
            grdMain.Rows[i].Cells[HSourceNameCol].Value = oTable.Rows[0]["生产线"].ToString();

            // No other writer copies the planned completion date.
            grdMain.Rows[i].Cells[HEndDateCol].Value = oTable.Rows[0]["计划完工日期"].ToString();

            //条码生成规则
            if (cmbHBarCodeType.Text == "仪器外购件条码容器规则") { grdMain.Rows[i].Cells[CMinPack].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["未生成条码数量"]); }   //容器数量
            else if (cmbHBarCodeType.Text == "仪器外购件条码普通规则" || cmbHBarCodeType.Text == "仪器成品条码规则" || cmbHBarCodeType.Text == "试剂成品条码规则") { grdMain.Rows[i].Cells[CMinPack].Value = "1"; }//默认为1
            else { grdMain.Rows[i].Cells[CMinPack].Value = oTable.Rows[0]["最小包装数"].ToString(); }    //最小包装数

            // Cell 25 is locked only for this source. The purchase-type writer below leaves it
            // open.
            string strLockCell = 22 + "," + 23 + "," + 13 + "," + 20 + "," + 25 + "," + 57;  //锁定单元格
            // Column 4 stays read-only after any fill; cz_Click makes it editable again.
            grdMain.Columns[HBillNoCol].ReadOnly = true;
            // Cell 22, the quantity, is the reference cell passed to initGridLast by all four
            // writers.
            string strRefCell = 22.ToString(); //引用单元格
            // initGridLast gets the lock list as comma-separated column numbers, here
            // "22,23,13,20,25,57".
            Xt_BaseBillFun.initGridLast(strLockCell, strRefCell, oSumGrid);
            // Switching to the first tab shows the grid that was just filled.
            tabControl1.SelectedIndex = 0;
            // Save is enabled again after each filled row. Sub_SaveBill disables it once
            // validation passes.
            bc.Enabled = true;
            // The same RowCount(row, 0) call is made again by CellEndEdit when quantity or
            // container count changes.
            RowCount(i, 0);
        }

        //写数据到界面(采购入库单、采购订单)
        private void Sub_WriteInForm1(DataTable oTable, int i)
        {
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            grdMain.Rows[i].Cells[CQty].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["未生成条码数量"]);
            grdMain.Rows[i].Cells[HinitQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["未生成条码数量"]);
            grdMain.Rows[i].Cells[HMainIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSubIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            // Supplier and customer are not filled here unconditionally. They come from the
            // combo-dependent blocks further down.
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HGetDateCol].Value = oTable.Rows[0]["日期"].ToString();
            grdMain.Rows[i].Cells[HScanBarCodeDateCol].Value = dtpHDate.Value.ToShortDateString();
            grdMain.Rows[i].Cells[HDeptIDCol].Value = oTable.Rows[0]["HDeptID"].ToString();
            grdMain.Rows[i].Cells[HDeptCol].Value = oTable.Rows[0]["部门代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[0]["部门"].ToString();
            grdMain.Rows[i].Cells[CMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[CMaterCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[CMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[CModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
            grdMain.Rows[i].Cells[CUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[CUnitCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[CUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["备注"].ToString();
            grdMain.Rows[i].Cells[HMTONoCol].Value = oTable.Rows[0]["计划跟踪号"].ToString();

            //条码生成规则
            if (cmbHBarCodeType.Text == "仪器外购件条码容器规则") { grdMain.Rows[i].Cells[CMinPack].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["未生成条码数量"]); }   //容器数量
            else if (cmbHBarCodeType.Text == "仪器外购件条码普通规则") { grdMain.Rows[i].Cells[CMinPack].Value = "1"; }//默认为1
            else { grdMain.Rows[i].Cells[CMinPack].Value = oTable.Rows[0]["最小包装数"].ToString(); }    //最小包装数

            // Only this writer fills the maker column, using the current user name.
            grdMain.Rows[i].Cells[HMakerCol].Value = Pub_Class.ClsPub.CurUserName;  //操作人
            //采购单
            if (cmbSourceBillType.Text.Trim() == "收料通知单" || cmbSourceBillType.Text.Trim() == "采购订单" || cmbSourceBillType.Text.Trim() == "委外订单" || cmbSourceBillType.Text.Trim() == "采购入库单")
            {
                // The combo text is trimmed and must exactly match one of these four names, or the
                // inner purchase order number and supplier stay unfilled.
                grdMain.Rows[i].Cells[HInnerBillNoCol].Value = oTable.Rows[0]["内部采购订单号"].ToString(); //EBS订单号
                grdMain.Rows[i].Cells[HSupIDCol].Value = oTable.Rows[0]["hsupid"].ToString();
                grdMain.Rows[i].Cells[HSupNumberCol].Value = oTable.Rows[0]["供应商代码"].ToString();
                grdMain.Rows[i].Cells[HSupNameCol].Value = oTable.Rows[0]["供应商"].ToString();
                // Gift flag and sales order fields are filled only for 收料通知单, inside the purchase
                // block.
                if (cmbSourceBillType.Text.Trim() == "收料通知单")
                {
                    // Only the exact text "是" marks a gift line. Any other value, empty included,
                    // is stored as 0.
                    if (oTable.Rows[0]["是否赠品"].ToString() == "是")
                    {
                        grdMain.Rows[i].Cells[CGiveAwayFlag].Value = 1;
                    }
                    else
                    {
                        grdMain.Rows[i].Cells[CGiveAwayFlag].Value = 0;
                    }

                    grdMain.Rows[i].Cells[HSeOrderBillNoCol].Value = oTable.Rows[0]["销售订单号"].ToString();
                    // Column 49 has no named constant in the main grid; it receives the sales
                    // order line number.
                    grdMain.Rows[i].Cells[49].Value = oTable.Rows[0]["销售订单行号"].ToString();
                }
            }

            //退货通知单
            if (cmbSourceBillType.Text.Trim() == "退货通知单")
            {
                // This block is separate from the purchase block, so customer fields are filled
                // only when the combo reads 退货通知单.
                grdMain.Rows[i].Cells[HCusIDCol].Value = oTable.Rows[0]["HCusID"].ToString();
                grdMain.Rows[i].Cells[HCusCol].Value = oTable.Rows[0]["客户代码"].ToString();
                grdMain.Rows[i].Cells[HCusNameCol].Value = oTable.Rows[0]["客户"].ToString();
            }

            //原材料其他入库单
            if (cmbSourceBillType.Text.Trim() == "其他入库单")
            {
                // Warehouse and location columns 50 to 55 are filled only for 其他入库单; other source
                // types leave them as they were.
                grdMain.Rows[i].Cells[HWhIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
                grdMain.Rows[i].Cells[HWhNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
                grdMain.Rows[i].Cells[HWhNameCol].Value = oTable.Rows[0]["仓库"].ToString();
                grdMain.Rows[i].Cells[HSPIDCol].Value = oTable.Rows[0]["HSPID"].ToString();
                grdMain.Rows[i].Cells[HSPNumberCol].Value = oTable.Rows[0]["仓位代码"].ToString();
                grdMain.Rows[i].Cells[HSPNameCol].Value = oTable.Rows[0]["仓位"].ToString();
            }

            // For this writer the lock list resolves to "22,23,13,20,57".
            string strLockCell = 22 + "," + 23 + "," + 13 + "," + 20 + "," + 57;  //锁定单元格
            grdMain.Columns[HBillNoCol].ReadOnly = true;
            string strRefCell = 22.ToString(); //引用单元格
            Xt_BaseBillFun.initGridLast(strLockCell, strRefCell, oSumGrid);
            tabControl1.SelectedIndex = 0;
            bc.Enabled = true;
            RowCount(i, 0);
        }

        //写数据到界面(库存)
        private void Sub_WriteInForm2(DataTable oTable, int i)
        {
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            // Stock rows take 数量 rather than 未生成条码数量 for both quantity and initial quantity.
            grdMain.Rows[i].Cells[CQty].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["数量"]);
            grdMain.Rows[i].Cells[HinitQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["数量"]);
            // No source ids, bill number or bill type are written for stock rows, so columns 2 to
            // 5 stay as Rows.Add left them.
            grdMain.Rows[i].Cells[CMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[CMaterCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[CMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[CModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            // Stock rows carry an auxiliary property. Sub_WriteInForm and Sub_WriteInForm1 leave
            // columns 12 to 14 untouched.
            grdMain.Rows[i].Cells[CAuxPropIDCol].Value = oTable.Rows[0]["HAuxPropID"].ToString();
            grdMain.Rows[i].Cells[CAuxPropCol].Value = oTable.Rows[0]["辅助属性代码"].ToString();
            grdMain.Rows[i].Cells[CAuxPropNameCol].Value = oTable.Rows[0]["辅助属性名称"].ToString();
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批次"].ToString();
            grdMain.Rows[i].Cells[CUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[CUnitCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[CUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            // The stock view names its supplier column HSupplyID, not hsupid as in the source-bill
            // views.
            grdMain.Rows[i].Cells[HSupIDCol].Value = oTable.Rows[0]["HSupplyID"].ToString();
            grdMain.Rows[i].Cells[HSupNumberCol].Value = oTable.Rows[0]["供应商代码"].ToString();
            grdMain.Rows[i].Cells[HSupNameCol].Value = oTable.Rows[0]["供应商"].ToString();
            grdMain.Rows[i].Cells[HWhIDCol].Value = oTable.Rows[0]["HWhID"].ToString();
            grdMain.Rows[i].Cells[HWhNumberCol].Value = oTable.Rows[0]["仓库代码"].ToString();
            grdMain.Rows[i].Cells[HWhNameCol].Value = oTable.Rows[0]["仓库"].ToString();
            grdMain.Rows[i].Cells[HSPIDCol].Value = oTable.Rows[0]["HSPID"].ToString();
            grdMain.Rows[i].Cells[HSPNumberCol].Value = oTable.Rows[0]["仓位代码"].ToString();
            grdMain.Rows[i].Cells[HSPNameCol].Value = oTable.Rows[0]["仓位"].ToString();
            // Stock has no source document, so the document date is the server date at fill time
            // and the remark is a fixed marker.
            grdMain.Rows[i].Cells[HGetDateCol].Value = Pub_Class.ClsPub.GetServerDate(0);
            grdMain.Rows[i].Cells[HScanBarCodeDateCol].Value = dtpHDate.Value.ToShortDateString();
            // Cell 57 is in this writer's lock list, so the marker is set together with a lock on
            // the remark.
            grdMain.Rows[i].Cells[HRemarkCol].Value = "按库存生成";
            grdMain.Rows[i].Cells[HMTONoCol].Value = oTable.Rows[0]["计划跟踪号"].ToString();

            // Auxiliary property code 13 and batch 20 are not in this list ("22,57,23"), unlike
            // the source-bill writers.
            string strLockCell = 22 + "," + 57 + "," + 23;  //锁定单元格
            grdMain.Columns[HBillNoCol].ReadOnly = true;
            string strRefCell = 22.ToString(); //引用单元格
            Xt_BaseBillFun.initGridLast(strLockCell, strRefCell, oSumGrid);
            tabControl1.SelectedIndex = 0;
            bc.Enabled = true;
            RowCount(i, 0);
        }

        //写数据到界面(现场集装盒)
        private void Sub_WriteInForm3(DataTable oTable, int i)
        {
            grdMain.Rows[i].Cells[HTagCol].Value = "*";
            // 可生成条码数量 supplies both quantity and initial quantity for box rows.
            grdMain.Rows[i].Cells[CQty].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["可生成条码数量"]);
            grdMain.Rows[i].Cells[HinitQtyCol].Value = Pub_Class.ClsPub.isDoule(oTable.Rows[0]["可生成条码数量"]);
            grdMain.Rows[i].Cells[HMainIDCol].Value = oTable.Rows[0]["hmainid"].ToString();
            grdMain.Rows[i].Cells[HSubIDCol].Value = oTable.Rows[0]["hsubid"].ToString();
            grdMain.Rows[i].Cells[HBillNoCol].Value = oTable.Rows[0]["单据号"].ToString();
            grdMain.Rows[i].Cells[HBillTypeCol].Value = oTable.Rows[0]["HBillType"].ToString();
            grdMain.Rows[i].Cells[HGetDateCol].Value = oTable.Rows[0]["日期"].ToString();
            grdMain.Rows[i].Cells[HScanBarCodeDateCol].Value = dtpHDate.Value.ToShortDateString();
            grdMain.Rows[i].Cells[HDeptIDCol].Value = oTable.Rows[0]["HDeptID"].ToString();
            grdMain.Rows[i].Cells[HDeptCol].Value = oTable.Rows[0]["部门代码"].ToString();
            grdMain.Rows[i].Cells[HDeptNameCol].Value = oTable.Rows[0]["部门"].ToString();
            grdMain.Rows[i].Cells[CMaterIDCol].Value = oTable.Rows[0]["HMaterID"].ToString();
            grdMain.Rows[i].Cells[CMaterCol].Value = oTable.Rows[0]["物料代码"].ToString();
            grdMain.Rows[i].Cells[CMaterNameCol].Value = oTable.Rows[0]["物料名称"].ToString();
            grdMain.Rows[i].Cells[CModelCol].Value = oTable.Rows[0]["规格型号"].ToString();
            // Item number and its barcode are read from the columns 品番 and HPinfanBarCode of this
            // view.
            grdMain.Rows[i].Cells[HPinfanCol].Value = oTable.Rows[0]["品番"].ToString();
            grdMain.Rows[i].Cells[HPinfanBarCodeCol].Value = oTable.Rows[0]["HPinfanBarCode"].ToString();
            grdMain.Rows[i].Cells[CAuxPropIDCol].Value = oTable.Rows[0]["HAuxPropID"].ToString();
            grdMain.Rows[i].Cells[CAuxPropCol].Value = oTable.Rows[0]["辅助属性代码"].ToString();
            grdMain.Rows[i].Cells[CAuxPropNameCol].Value = oTable.Rows[0]["辅助属性名称"].ToString();
            // This view names the batch column 批号, not 批次 as in the other views.
            grdMain.Rows[i].Cells[HBatchNoCol].Value = oTable.Rows[0]["批号"].ToString();
            grdMain.Rows[i].Cells[CUnitIDCol].Value = oTable.Rows[0]["HUnitID"].ToString();
            grdMain.Rows[i].Cells[CUnitCol].Value = oTable.Rows[0]["计量单位代码"].ToString();
            grdMain.Rows[i].Cells[CUnitNameCol].Value = oTable.Rows[0]["计量单位"].ToString();
            grdMain.Rows[i].Cells[HRemarkCol].Value = oTable.Rows[0]["备注"].ToString();

            //容器数
            DataSet oStdPack = new DataSet();
            // The container count comes from the material's standard pack for this auxiliary
            // property. If the procedure returns no row, cell 23 is left as it was.
            oStdPack = oCn.RunProcReturn("exec h_p_Gy_StdPack " + oTable.Rows[0]["HMaterID"].ToString() + "," + oTable.Rows[0]["HAuxPropID"].ToString(), "h_p_Gy_StdPack");
            // A null DataSet is tested before Tables[0], so a failed call also leaves cell 23 as
            // it was.
            if (oStdPack != null && oStdPack.Tables[0].Rows.Count > 0)
            {
                // Here the barcode type combo plays no part in the container count. It comes only
                // from HMinPack and is converted with isSingle rather than isDoule.
                grdMain.Rows[i].Cells[CMinPack].Value = Pub_Class.ClsPub.isSingle(oStdPack.Tables[0].Rows[0]["HMinPack"]);
            }

            // Name, specification and item number are locked here as well, so these rows keep the
            // values from the box document.
            string strLockCell = 22 + "," + 57 + "," + 8 + "," + 10 + "," + 9 + "," + 23;  //锁定单元格
            grdMain.Columns[HBillNoCol].ReadOnly = true;
            string strRefCell = 22.ToString(); //引用单元格
            // For box rows the lock list resolves to "22,57,8,10,9,23".
            Xt_BaseBillFun.initGridLast(strLockCell, strRefCell, oSumGrid);
            tabControl1.SelectedIndex = 0;
            bc.Enabled = true;
            RowCount(i, 0);
        }

        //不锁定
        private void grdMain_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // The column index is read from grdMain.CurrentCell, not from the event arguments.
            int iCol = grdMain.CurrentCell.ColumnIndex;

            // The edit is cancelled whenever AllowEdit returns true for the current column.
            if (Xt_BaseBillFun.AllowEdit(grdStatus, oSumGrid, iCol))
            {
                // AllowEdit also receives grdStatus, which Sub_OperStatus sets false in Browse
                // status and true in Add and Edit status.
                e.Cancel = true;
            }
        }

        private void grdMain_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The sum grid is refreshed after an edit in any column, not only in the two columns
            // checked below.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // Changing the container count or the copy count calls RowCount again for that row.
            if (e.ColumnIndex == CMinPack)   //容器数
            {
                // Both branches make the same RowCount(row, 0) call that the writers make after
                // filling a row.
                RowCount(e.RowIndex, 0);
            }
            else if (e.ColumnIndex == CQty)   //打印份数
            {
                RowCount(e.RowIndex, 0);
            }
            // DataGridView reuses its editing control, so the KeyDown handler is removed after
            // each edit. Without this, every later edit would add one more handler and a key would
            // be handled several times.
            if (EditingControl != null)
            {
                EditingControl.KeyDown -= new KeyEventHandler(EditingControl_KeyDown);
                EditingControl = null;
            }
        }

        private void grdMain_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            // Nothing is checked while grdStatus is false.
            if (grdStatus == false)
            {
                return;
            }
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // CheckGridRow is given the row of the cell being left (oSumGrid.OldCell.Row). Its
            // result only ends the handler early, and nothing follows it.
            if (CheckGridRow(oSumGrid.OldCell.Row) == false)
                return;
        }

        private void grdMain_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Column width and row header width changes each call SetSumGrid, as scrolls, edit
            // ends and cell leaves do.
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (grdMain.CurrentCell != null)
            {
                // Only text box editors get the key handler, and EditingControl keeps it so
                // CellEndEdit can remove it again.
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    EditingControl = (DataGridViewTextBoxEditingControl)e.Control;
                    // Removal in CellEndEdit works with a new delegate instance because C#
                    // delegates for the same method and target compare equal.
                    EditingControl.KeyDown += new KeyEventHandler(EditingControl_KeyDown);
                }
            }
        }

        void EditingControl_KeyDown(object sender, KeyEventArgs e)
        {
            // The row and column passed are the ones current when the key is pressed.
            Sub_GridKey(e.KeyValue, grdMain.CurrentRow.Index, grdMain.CurrentCell.ColumnIndex, EditingControl);
        }

        private void grdMain_RowHeadersWidthChanged(object sender, EventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
        }

        private void grdMain_Scroll(object sender, ScrollEventArgs e)
        {
            Xt_BaseBillFun.SetSumGrid(oSumGrid);
            // The sum grid is laid out again so it stays in line with the scrolled main grid.
            oSumGrid.DisplayCurRow();
        }

        //预览
        private void yl_Click(object sender, EventArgs e)
        {
            // Needs at least one row in grdSub. An empty barcode in the first row is taken to mean
            // no barcodes were built yet.
            if (Pub_Class.ClsPub.isStrNull(grdSub.Rows[0].Cells[HTMCol].Value) == "")
            {
                MessageBox.Show("条码未生成，请先生成条码后再预览！");
                return;
            }
            // A true result from ReportPrintBegin stops the preview.
            if (ReportPrintBegin()) { return; }
            // ModName "85" and ModCaption are passed to the template dialog before it is shown.
            Gy_OpenTmp openTmp = new Gy_OpenTmp();
            openTmp.sBillName = this.ModName;
            openTmp.sBillModel = this.ModCaption;
            // ShowDialog blocks until the dialog closes, so OKTag is read only after the user has
            // confirmed or cancelled.
            openTmp.ShowDialog();
            // The report is loaded only when a template was confirmed in the dialog. Cancelling
            // skips the preview.
            if (openTmp.OKTag == Pub_Class.ClsPub.Enum_OKTag.OK)
            {
                // Sub_SetReport is given the chosen template sOpenTmp before PrintPreview(false)
                // is called on Report.
                Sub_SetReport(openTmp.sOpenTmp);
                Report.PrintPreview(false);
                System.Threading.Thread.Sleep(1000);  //延迟，不然条码会乱
            }
        }
    }
}
