/*
 * Each method opens a pick list over one WMS base-data view, filtered by typed text, and writes
 * the chosen row back through Sub_DownText or Sub_DownGrid in ClsBaseSelectFun. The text-box
 * methods filter by the box's current Text and, on a pick, put the name in Text and the internal
 * ID in Tag. The grid method filters by the sText the caller passes and writes only HItemID into
 * the given column of row sRow. A cancelled list or a failed read leaves the box or cell as it
 * was.
 */
using System;
using System.Windows.Forms;

namespace BLL
{
    /// <summary>
    /// 回车下拉选择（WMS 基础资料 h_v_Gy_*）：按已输入的文字过滤，列表在 x、y 处弹出。
    /// </summary>
    public class ClsBaseDownSelect : ClsBaseSelectFun
    {
        //表格物料：只写物料内码，其余由调用方带出
        public static void SetGridByMater(DataGridView grdMain, string sText, int sRow, int HMaterIDCol, int x, int y)
        {
            // Only HItemID is written here, so the code, name and unit cells keep their old values
            // until the caller refreshes them from the new ID.
            Sub_DownGrid(grdMain, sText, sRow, HMaterIDCol, "h_v_Gy_Material", "物料", x, y);
        }

        //运输公司
        public static void SetTextByConveyComp(TextBox txtHConveyCompID, int x, int y)
        {
            Sub_DownText(txtHConveyCompID, "h_v_Gy_ConveyComp", "运输公司", x, y);
        }

        //运输方式
        public static void SetTextByConveyType(TextBox txtHConveyTypeID, int x, int y)
        {
            Sub_DownText(txtHConveyTypeID, "h_v_Gy_ConveyType", "运输方式", x, y);
        }

        //客户
        public static void SetTextByCustomer(TextBox txtHCusID, int x, int y)
        {
            Sub_DownText(txtHCusID, "h_v_Gy_Customer", "客户", x, y);
        }

        //部门
        public static void SetTextByDepartment(TextBox txtHDeptID, int x, int y)
        {
            Sub_DownText(txtHDeptID, "h_v_Gy_Department", "部门", x, y);
        }

        //职员
        public static void SetTextByEmployee(TextBox txtHEmpID, int x, int y)
        {
            Sub_DownText(txtHEmpID, "h_v_Gy_Employee", "职员", x, y);
        }

        //销售方式
        public static void SetTextBySellStyle(TextBox txtHSellSID, int x, int y)
        {
            Sub_DownText(txtHSellSID, "h_v_Gy_SellStyle", "销售方式", x, y);
        }

        //供应商
        public static void SetTextBySupplier(TextBox txtHSupID, int x, int y)
        {
            Sub_DownText(txtHSupID, "h_v_Gy_Supplier", "供应商", x, y);
        }

        //虚仓
        public static void SetTextByVirtualWarehouse(TextBox txtHWHID, int x, int y)
        {
            Sub_DownText(txtHWHID, "h_v_Gy_VirtualWarehouse", "虚仓", x, y);
        }

        //仓库
        public static void SetTextByWarehouse(TextBox txtHWHID, int x, int y)
        {
            Sub_DownText(txtHWHID, "h_v_Gy_Warehouse", "仓库", x, y);
        }
    }
}
