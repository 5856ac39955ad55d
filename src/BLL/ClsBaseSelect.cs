/*
 * These are full-list pickers for the WMS views h_v_Gy_*. Every call reads the whole view sorted
 * by HNumber, shows it centred and writes the chosen row back. Grid methods pass parallel arrays
 * of column indexes and field names to Sub_Grid, which pairs them by position. Text-box methods go
 * through Sub_Text, which puts HItemID in Tag and either HName or HNumber in Text. The stock-place
 * method differs: it needs a warehouse ID already in the same row, and it reports problems through
 * sReturnInfo instead of a message box.
 */
using System;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// WMS 基础资料选择（视图 h_v_Gy_*）：文本框 Tag=内码、Text=名称；表格写内码/代码/名称等列。
    /// </summary>
    public class ClsBaseSelect : ClsBaseSelectFun
    {
        //物料
        public static void SetGridByMater(DataGridView grdMain, int sRow, short HMaterIDCol, short HMaterNumberCol, short HMaterNameCol, short HMaterModelCol, short HUnitIDCol, short HUnitNumberCol, short HUnitNameCol)
        {
            // The short column indexes widen to int in the array, and their order must match
            // sMaterFields, so HMaterModelCol receives HModel and HUnitNameCol receives HUnitName.
            Sub_Grid(grdMain, sRow, "h_v_Gy_Material", "物料", new int[] { HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol }, sMaterFields);
        }

        //物料（带附加属性、颜色）
        public static void SetGridByMater(DataGridView grdMain, int sRow, short HMaterIDCol, short HMaterNumberCol, short HMaterNameCol, short HMaterModelCol, short HUnitIDCol, short HUnitNumberCol, short HUnitNameCol, short HSubjoinCol, short HColorCol)
        {
            // HSubjoin and HColor are read through Fun_Value, so if the view lacks either column
            // those two cells are set to an empty string instead of throwing.
            Sub_Grid(grdMain, sRow, "h_v_Gy_Material", "物料", new int[] { HMaterIDCol, HMaterNumberCol, HMaterNameCol, HMaterModelCol, HUnitIDCol, HUnitNumberCol, HUnitNameCol, HSubjoinCol, HColorCol },
                new string[] { "HItemID", "HNumber", "HName", "HModel", "HUnitID", "HUnitNumber", "HUnitName", "HSubjoin", "HColor" });
        }

        //工序
        public static void SetGridByProc(DataGridView grdMain, int sRow, short HProcIDCol, short HProcNumberCol, short HProcNameCol)
        {
            Sub_Grid(grdMain, sRow, "h_v_Gy_Process", "工序", new int[] { HProcIDCol, HProcNumberCol, HProcNameCol }, sBaseFields);
        }

        //按行仓库选仓位（带仓位组）
        public static void SetGridByStockPlaceByWh(DataGridView grdMain, int sRow, int HWHIDCol, int HSPIDCol, int HSPNumberCol, int HSPNameCol, int HSPGroupIDCol, int HSPGroupNameCol, ref string sReturnInfo)
        {
            // A non-empty sReturnInfo after the call carries the reason nothing was offered, such
            // as no warehouse ID in column HWHIDCol of that row. The five target columns receive
            // HItemID, HNumber, HName, HSPGroupID and HSPGroupName in that order.
            Sub_StockPlaceByWh("h_v_Gy_StockPlace", grdMain, sRow, HWHIDCol, new int[] { HSPIDCol, HSPNumberCol, HSPNameCol, HSPGroupIDCol, HSPGroupNameCol }, ref sReturnInfo);
        }

        //计量单位
        public static void SetGridByUnit(DataGridView grdMain, int sRow, int HUnitIDCol, int HUnitNumberCol, int HUnitNameCol)
        {
            Sub_Grid(grdMain, sRow, "h_v_Gy_Unit", "计量单位", new int[] { HUnitIDCol, HUnitNumberCol, HUnitNameCol }, sBaseFields);
        }

        //虚仓
        public static void SetGridByVirtualWarehouse(DataGridView grdMain, int sRow, short HWHIDCol, short HWHNumberCol, short HWHNameCol)
        {
            Sub_Grid(grdMain, sRow, "h_v_Gy_VirtualWarehouse", "虚仓", new int[] { HWHIDCol, HWHNumberCol, HWHNameCol }, sBaseFields);
        }

        //仓库
        public static void SetGridByWareHouse(DataGridView grdMain, int sRow, int HWHIDCol, int HWHNumberCol, int HWHNameCol)
        {
            Sub_Grid(grdMain, sRow, "h_v_Gy_Warehouse", "仓库", new int[] { HWHIDCol, HWHNumberCol, HWHNameCol }, sBaseFields);
        }

        //客户
        public static void SetTextByCus(TextBox txtHCusID)
        {
            Sub_Text(txtHCusID, "h_v_Gy_Customer", "客户", false);
        }

        //部门
        public static void SetTextByDept(TextBox txtHDeptID)
        {
            Sub_Text(txtHDeptID, "h_v_Gy_Department", "部门", false);
        }

        //职员
        public static void SetTextByEmp(TextBox txtHEmpID)
        {
            Sub_Text(txtHEmpID, "h_v_Gy_Employee", "职员", false);
        }

        //物料：报表条件按物料代码取数，Text 写代码
        public static void SetTextByMaterial(TextBox txtHMaterID)
        {
            // Tag still receives HItemID, so a report can use the visible code and the ID from the
            // same box.
            Sub_Text(txtHMaterID, "h_v_Gy_Material", "物料", true);
        }

        //供应商
        public static void SetTextBySupplier(TextBox txtHSupID)
        {
            Sub_Text(txtHSupID, "h_v_Gy_Supplier", "供应商", false);
        }

        //虚仓类别
        public static void SetTextByVirtualStockClass(TextBox txtHVirtualStockClassID)
        {
            Sub_Text(txtHVirtualStockClassID, "h_v_Gy_VirtualStockClass", "虚仓类别", false);
        }

        //虚仓
        public static void SetTextByVirtualWarehouse(TextBox txtHWHID)
        {
            Sub_Text(txtHWHID, "h_v_Gy_VirtualWarehouse", "虚仓", false);
        }

        //仓库
        public static void SetTextByWarehouse(TextBox txtHWHID)
        {
            Sub_Text(txtHWHID, "h_v_Gy_Warehouse", "仓库", false);
        }

        //仓库：bNumber 为真时 Text 写代码（报表起止仓库）
        public static void SetTextByWarehouse(TextBox txtHWHID, bool bNumber)
        {
            // With bNumber false this behaves exactly like the one-argument overload above.
            Sub_Text(txtHWHID, "h_v_Gy_Warehouse", "仓库", bNumber);
        }
    }
}
