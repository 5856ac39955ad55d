/*
 * Checks whether a barcode interior ID exists in the barcode list view; a failed query also
 * returns false.
 */
using System.Data;

namespace DAL
{
    /// <summary>
    /// 条码档案（视图 h_v_IF_BarCodeBillList，hmainid 为条码内码）
    /// </summary>
    public class ClsGy_BarCodeBill_View
    {
        //条码是否存在
        public bool GetInfoByID(long HItemID)
        {
            string sReturnInfo = "";
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select hmainid from h_v_IF_BarCodeBillList where hmainid=@p0", "h_v_IF_BarCodeBillList", ref sReturnInfo, HItemID);
            return ds != null && ds.Tables[0].Rows.Count > 0;
        }
    }
}
