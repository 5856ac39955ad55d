/*
 * These are row checks for ERP document grids. Each is called with a row index i and returns true
 * when the row passes, and the caller turns a false into its own message. Quantity must convert to
 * a number above zero, unit and warehouse IDs must be non-zero, and the stock place is checked
 * against the database.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// ERP单据保存前的表体行检查：不通过返回false，由界面提示“第n行...不允许保存”。
    /// </summary>
    public class ClsCheckGridView
    {
        //数量必须大于0
        public static bool Fun_CheckQty(DataGridView grdMain, int HQtyCol, int i)
        {
            return ClsPub.isDoule(grdMain.Rows[i].Cells[HQtyCol].Value) > 0;
        }

        //计量单位不能为空
        public static bool Fun_CheckUnit(DataGridView grdMain, int HUnitIDCol, int i)
        {
            return ClsPub.isLong(grdMain.Rows[i].Cells[HUnitIDCol].Value) != 0;
        }

        //仓库不能为空
        public static bool Fun_CheckWareHouse(DataGridView grdMain, int HWHIDCol, int i)
        {
            return ClsPub.isLong(grdMain.Rows[i].Cells[HWHIDCol].Value) != 0;
        }

        /// <summary>
        /// 仓位：行所在仓库设有仓位（h_v_K3_StockPlace）时不能为空。
        /// 仓库列按表体列序取仓位内码列前第三列（仓库内码、代码、名称、仓位内码...）。
        /// </summary>
        public static bool Fun_CheckStockPlace(DataGridView grdMain, short HSPIDCol, int i)
        {
            if (ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol].Value) != 0) return true;
            // This relies on the column layout: with HSPIDCol 12, the warehouse ID is read from
            // column 9.
            long lWHID = ClsPub.isLong(grdMain.Rows[i].Cells[HSPIDCol - 3].Value);
            string sReturnInfo = "";
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select HItemID from h_v_K3_StockPlace where HWhID=@p0", "h_v_K3_StockPlace", ref sReturnInfo, lWHID);
            // The check passes only when the query succeeded and found no stock places for that
            // warehouse, so a failed read counts as a failed check.
            return ds != null && ds.Tables[0].Rows.Count == 0;
        }
    }
}
