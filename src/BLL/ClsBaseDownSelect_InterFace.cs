/*
 * These are the same filtered pick-list helpers as the WMS set, but they read the interface views
 * h_v_IF_*. The grid methods match the given sText against HNumber or HName and write only the
 * chosen HItemID into one column of row sRow. The text-box methods filter by the box's own Text
 * and write the name to Text and the ID to Tag. Nothing changes if the user cancels or the read
 * fails; a failed read also shows a message box.
 */
using System;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// 回车下拉选择（接口基础资料 h_v_IF_*）。表格只写内码列，其余由调用方按内码带出。
    /// </summary>
    public class ClsBaseDownSelect_InterFace : ClsBaseSelectFun
    {
        //物料
        public static void SetGridByMater(DataGridView grdMain, string sText, int sRow, int HMaterIDCol, int x, int y)
        {
            Sub_DownGrid(grdMain, sText, sRow, HMaterIDCol, "h_v_IF_Material", "物料", x, y);
        }

        //辅助属性
        public static void SetGridByProperty(DataGridView grdMain, string sText, int sRow, int HPropertyIDCol, int x, int y)
        {
            // The property, unit and warehouse grid pickers differ from the material one only in
            // view and caption, and each still writes just the ID column.
            Sub_DownGrid(grdMain, sText, sRow, HPropertyIDCol, "h_v_IF_Property", "辅助属性", x, y);
        }

        //计量单位
        public static void SetGridByUnit(DataGridView grdMain, string sText, int sRow, int HUnitIDCol, int x, int y)
        {
            Sub_DownGrid(grdMain, sText, sRow, HUnitIDCol, "h_v_IF_Unit", "计量单位", x, y);
        }

        //仓库
        public static void SetGridByWareHouse(DataGridView grdMain, string sText, int sRow, int HWHIDCol, int x, int y)
        {
            Sub_DownGrid(grdMain, sText, sRow, HWHIDCol, "h_v_IF_Warehouse", "仓库", x, y);
        }

        //部门
        public static void SetTextByDept(TextBox txtHDeptID, int x, int y)
        {
            Sub_DownText(txtHDeptID, "h_v_IF_Department", "部门", x, y);
        }

        //职员
        public static void SetTextByEmployee(TextBox txtHEmpID, int x, int y)
        {
            Sub_DownText(txtHEmpID, "h_v_IF_Employee", "职员", x, y);
        }

        //供应商
        public static void SetTextBySupplier(TextBox txtHSupID, int x, int y)
        {
            Sub_DownText(txtHSupID, "h_v_IF_Supplier", "供应商", x, y);
        }

        //仓库
        public static void SetTextByWarehouse(TextBox txtHWHID, int x, int y)
        {
            Sub_DownText(txtHWHID, "h_v_IF_Warehouse", "仓库", x, y);
        }
    }
}
