/*
 * Reads a customer's most recent price for a material by taking the row with the largest HItemID.
 * It returns 0 both when no such row exists and when no DataSet comes back, so a real price of 0
 * looks the same as no price.
 */
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 物料客户价格（表 Gy_MatePriceCus）：取该客户该物料最近一次的价格
    /// </summary>
    public class ClsGy_MatePriceCus_Ctl
    {
        //没有价格返回 0
        public double GetMatePriceByCus(long HMaterID, long HCusID)
        {
            string sReturnInfo = "";
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select top 1 HPrice from Gy_MatePriceCus where HMaterID=@p0 and HCusID=@p1 order by HItemID desc", "Gy_MatePriceCus", ref sReturnInfo, HMaterID, HCusID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return 0;
            return ClsPub.isDoule(ds.Tables[0].Rows[0]["HPrice"]);
        }
    }
}
