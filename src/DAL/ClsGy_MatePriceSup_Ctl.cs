/*
 * Reads a supplier's most recent price for a material by taking the row with the largest HItemID.
 * It returns 0 both when no such row exists and when no DataSet comes back, so a real price of 0
 * looks the same as no price.
 */
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 物料供应商价格（表 Gy_MatePriceSup）：取该供应商该物料最近一次的价格
    /// </summary>
    public class ClsGy_MatePriceSup_Ctl
    {
        //没有价格返回 0
        public double GetMatePriceBySup(long HMaterID, long HSupID)
        {
            string sReturnInfo = "";
            DataSet ds = new SQLHelper.ClsCN().RunProcReturn("select top 1 HPrice from Gy_MatePriceSup where HMaterID=@p0 and HSupID=@p1 order by HItemID desc", "Gy_MatePriceSup", ref sReturnInfo, HMaterID, HSupID);
            if (ds == null || ds.Tables[0].Rows.Count == 0)
                return 0;
            return ClsPub.isDoule(ds.Tables[0].Rows[0]["HPrice"]);
        }
    }
}
