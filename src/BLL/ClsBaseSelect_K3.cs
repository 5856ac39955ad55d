/*
 * These are pickers over the ERP views h_v_K3_*, which are read from the WMS database the same way
 * as the other sets. Each method lists the whole view in HNumber order and writes the pick to a
 * text box or to given columns of one grid row; grid columns take short indexes. Two overloads
 * carry extra data: the material picker with decimal-place columns, and the stock-place picker
 * that accepts a material ID.
 */
using System;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// ERP基础资料选择（视图 h_v_K3_*，在 WMS 库中）。
    /// </summary>
    public class ClsBaseSelect_K3 : ClsBaseSelectFun
    {
        //物料
        public static void SetGridByMater_K3(DataGridView grdMain, int sRow, short HMaterIDCol, short HMaterNumberCol, short HMaterNameCol, short HMaterModelCol, short HUnitIDCol, short HUnitNumberCol, short HUnitNameCol)
        {
            // The column order must match sMaterFields: ID, code, name, model, then unit ID, code
            // and name.
            Sub_Grid(grdMain, sRow, "h_v_K3_Material", "物料", new int[] { HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol }, sMaterFields);
        }

        //物料（带数量、单价精度）
        public static void SetGridByMater_K3(DataGridView grdMain, int sRow, short HMaterIDCol, short HMaterNumberCol, short HMaterNameCol, short HMaterModelCol, short HUnitIDCol, short HUnitNumberCol, short HUnitNameCol, short HQtyDecimalCol, short HPriceDecimalCol)
        {
            // HQtyDecimal and HPriceDecimal are read through Fun_Value, so their cells become
            // empty strings if the view lacks those columns.
            Sub_Grid(grdMain, sRow, "h_v_K3_Material", "物料", new int[] { HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol, HQtyDecimalCol, HPriceDecimalCol },
                new string[] { "HItemID", "HNumber", "HName", "HModel", "HUnitID", "HUnitNumber", "HUnitName", "HQtyDecimal", "HPriceDecimal" });
        }

        //仓位
        public static void SetGridByStockPlace_K3(DataGridView grdMain, int sRow, short HSPIDCol, short HSPNumberCol, short HSPNameCol)
        {
            // This lists every stock place in the view with no warehouse filter, unlike the Gy and
            // IF sets, which filter by the row's warehouse.
            Sub_Grid(grdMain, sRow, "h_v_K3_StockPlace", "仓位", new int[] { HSPIDCol, HSPNumberCol, HSPNameCol }, sBaseFields);
        }

        //仓位（调用方带物料内码；仓位不按物料区分，列出全部仓位）
        public static void SetGridByStockPlace_K3(DataGridView grdMain, int sRow, long HMaterID, short HSPIDCol, short HSPNumberCol, short HSPNameCol)
        {
            SetGridByStockPlace_K3(grdMain, sRow, HSPIDCol, HSPNumberCol, HSPNameCol);
        }

        //计量单位
        public static void SetGridByUnit_K3(DataGridView grdMain, int sRow, short HUnitIDCol, short HUnitNumberCol, short HUnitNameCol)
        {
            Sub_Grid(grdMain, sRow, "h_v_K3_Unit", "计量单位", new int[] { HUnitIDCol, HUnitNumberCol, HUnitNameCol }, sBaseFields);
        }

        //仓库
        public static void SetGridByWareHouse_K3(DataGridView grdMain, int sRow, short HWhIDCol, short HWhNumberCol, short HWhNameCol)
        {
            Sub_Grid(grdMain, sRow, "h_v_K3_Warehouse", "仓库", new int[] { HWhIDCol, HWhNumberCol, HWhNameCol }, sBaseFields);
        }

        //客户
        public static void SetTextByCus_K3(TextBox txtHCusID)
        {
            Sub_Text(txtHCusID, "h_v_K3_Customer", "客户", false);
        }

        //部门：bNumber 为真时 Text 写代码
        public static void SetTextByDept_K3(TextBox txtHDeptID, bool bNumber)
        {
            // Tag always receives HItemID; bNumber only chooses what Text shows.
            Sub_Text(txtHDeptID, "h_v_K3_Department", "部门", bNumber);
        }

        //职员
        public static void SetTextByEmp_K3(TextBox txtHEmpID)
        {
            Sub_Text(txtHEmpID, "h_v_K3_Employee", "职员", false);
        }

        //班组
        public static void SetTextByGroup_K3(TextBox txtHGroupID)
        {
            Sub_Text(txtHGroupID, "h_v_K3_Group", "班组", false);
        }

        //生产任务单：Text 写任务单号
        public static void SetTextByICMOBill_K3(TextBox txtHICMOBill)
        {
            // With bNumber true, Text gets the view's HNumber while Tag keeps the order's HItemID.
            Sub_Text(txtHICMOBill, "h_v_K3_ICMOBill", "生产任务单", true);
        }

        //供应商
        public static void SetTextBySupplier_K3(TextBox txtHSupID)
        {
            Sub_Text(txtHSupID, "h_v_K3_Supplier", "供应商", false);
        }

        //仓库
        public static void SetTextByWareHouse_K3(TextBox txtHWHID)
        {
            Sub_Text(txtHWHID, "h_v_K3_Warehouse", "仓库", false);
        }
    }
}
