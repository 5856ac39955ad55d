/*
 * These are full-list pickers over the interface views h_v_IF_*, built the same way as the WMS
 * ones. Each call lists the whole view in HNumber order and writes the chosen row either to a text
 * box (name in Text, ID in Tag) or to caller-given columns of one grid row. A cancel or a failed
 * read leaves the target unchanged.
 */
using System;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// 接口基础资料选择（视图 h_v_IF_*）。
    /// </summary>
    public class ClsBaseSelect_InterFace : ClsBaseSelectFun
    {
        //客户
        public static void SetGridByCus(DataGridView grdMain, int sRow, short HCusIDCol, short HCusNumberCol, short HCusNameCol)
        {
            // The customer and department grids use sBaseFields, writing ID, code and name into
            // the three given columns in that order.
            Sub_Grid(grdMain, sRow, "h_v_IF_Customer", "客户", new int[] { HCusIDCol, HCusNumberCol, HCusNameCol }, sBaseFields);
        }

        //部门
        public static void SetGridByDept(DataGridView grdMain, int sRow, short HDeptIDCol, short HDeptNumberCol, short HDeptNameCol)
        {
            Sub_Grid(grdMain, sRow, "h_v_IF_Department", "部门", new int[] { HDeptIDCol, HDeptNumberCol, HDeptNameCol }, sBaseFields);
        }

        //物料（不带单位）
        public static void SetGridByMater(DataGridView grdMain, int sRow, short HMaterIDCol, short HMaterNumberCol, short HMaterNameCol, short HMaterModelCol)
        {
            // Only four columns are passed, so just the first four entries of sMaterFields
            // (HItemID, HNumber, HName, HModel) are written, and the unit cells are left as they
            // were.
            Sub_Grid(grdMain, sRow, "h_v_IF_Material", "物料", new int[] { HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol }, sMaterFields);
        }

        //物料
        public static void SetGridByMater(DataGridView grdMain, int sRow, int HMaterIDCol, int HMaterNumberCol, int HMaterNameCol, int HMaterModelCol, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            // This int overload differs from the short one in column count, so a call with seven
            // short arguments binds here after widening.
            Sub_Grid(grdMain, sRow, "h_v_IF_Material", "物料", new int[] { HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol }, sMaterFields);
        }

        //按行仓库选仓位（带仓位组）
        public static void SetGridByStockPlaceByWh(DataGridView grdMain, int sRow, short HWHIDCol, short HSPIDCol, short HSPNumberCol, short HSPNameCol, short HSPGroupIDCol, short HSPGroupNameCol, ref string sReturnInfo)
        {
            // The short indexes widen to int. Problems come back in sReturnInfo rather than in a
            // message box, so the caller must show it.
            Sub_StockPlaceByWh("h_v_IF_StockPlace", grdMain, sRow, HWHIDCol, new int[] { HSPIDCol, HSPNumberCol, HSPNameCol, HSPGroupIDCol, HSPGroupNameCol }, ref sReturnInfo);
        }

        //计量单位
        public static void SetGridByUnit(DataGridView grdMain, int sRow, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            Sub_Grid(grdMain, sRow, "h_v_IF_Unit", "计量单位", new int[] { HUnitIDCol, HUnitNumberCol, HUnitNameCol }, sBaseFields);
        }

        //仓库
        public static void SetGridByWarehouse(DataGridView grdMain, int sRow, int HWHIDCol, int HWHNumberCol, int HWHNameCol)
        {
            Sub_Grid(grdMain, sRow, "h_v_IF_Warehouse", "仓库", new int[] { HWHIDCol, HWHNumberCol, HWHNameCol }, sBaseFields);
        }

        //部门
        public static void SetTextByDept(TextBox txtHDeptID)
        {
            Sub_Text(txtHDeptID, "h_v_IF_Department", "部门", false);
        }

        //职员
        public static void SetTextByEmp(TextBox txtHEmpID)
        {
            Sub_Text(txtHEmpID, "h_v_IF_Employee", "职员", false);
        }

        //供应商
        public static void SetTextBySupplier(TextBox txtHSupID)
        {
            Sub_Text(txtHSupID, "h_v_IF_Supplier", "供应商", false);
        }

        //仓库
        public static void SetTextByWarehouse(TextBox txtHWHID)
        {
            Sub_Text(txtHWHID, "h_v_IF_Warehouse", "仓库", false);
        }
    }
}
