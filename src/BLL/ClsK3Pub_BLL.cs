/*
 * Builds per-material batch numbers from today's date and a counter kept in Xt_BatchNo_K3, which
 * is read and then inserted or incremented on each call.
 */
using System;
using System.Data;
using Pub_Class;

namespace BLL
{
    /// <summary>
    /// ERP单据公用。
    /// </summary>
    public class ClsK3Pub_BLL
    {
        /// <summary>
        /// 取物料的下一个批号：当天日期 + 3位流水（yyyyMMdd001），流水按物料、日期记在 Xt_BatchNo_K3。
        /// 每调用一次流水加1。VersionNum 为系统版本号，批号规则与版本无关。
        /// </summary>
        public static object Fun_GetBatchNo_K3(long HMaterID, object VersionNum)
        {
            string sDate = DateTime.Today.ToString("yyyyMMdd");
            string sReturnInfo = "";
            SQLHelper.ClsCN oCn = new SQLHelper.ClsCN();
            DataSet ds = oCn.RunProcReturn("select HSNo from Xt_BatchNo_K3 where HMaterID=@p0 and HDate=@p1", "Xt_BatchNo_K3", ref sReturnInfo, HMaterID, sDate);
            if (ds == null)
            {
                // A failed read returns an empty string and leaves the counter table untouched.
                return "";
            }
            int iSNo;
            if (ds.Tables[0].Rows.Count == 0)
            {
                iSNo = 1;
                oCn.RunProc("insert into Xt_BatchNo_K3 (HMaterID, HDate, HSNo) values (@p0, @p1, 1)", ref sReturnInfo, HMaterID, sDate);
            }
            else
            {
                iSNo = ClsPub.isInt(ds.Tables[0].Rows[0]["HSNo"]) + 1;
                oCn.RunProc("update Xt_BatchNo_K3 set HSNo=@p2 where HMaterID=@p0 and HDate=@p1", ref sReturnInfo, HMaterID, sDate, iSNo);
            }
            // If HSNo was 4, the row is updated to 5 and the result ends in 005. From 1000 on, the
            // format "000" gives four digits.
            return sDate + iSNo.ToString("000");
        }
    }
}
