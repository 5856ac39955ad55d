/*
 * Sets up the stock count bill on the shared bill base with header and detail table keys, a report
 * title and a bill type code. It also exposes the book quantity of a material in a warehouse, read
 * from the running stock table.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 盘点单（表头 Kf_CheckStockBillMain，表体 Kf_CheckStockBillSub）
    /// </summary>
    public class ClsKf_CheckStockBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_CheckStockBillMain omodel = new Model.ClsKf_CheckStockBillMain();
        public List<Model.ClsKf_CheckStockBillSub> DetailColl = new List<Model.ClsKf_CheckStockBillSub>();

        public ClsKf_CheckStockBill()
        {
            MvarItemKey = "Kf_CheckStockBillMain";
            MvarItemKeySub = "Kf_CheckStockBillSub";
            MvarReportTitle = "盘点单";
            BillType = "1208";
        }

        /// <summary>
        /// 物料在仓库的账存数量（即时库存合计），写入 sResult
        /// </summary>
        public void Get_ICInventoryQty(long HMaterID, long HWHID, ref string sResult, ref string sExeReturnInfo)
        {
            // The quantity is summed over every stock place and batch in that warehouse and turned
            // into text; a failed query yields "0", and the reason is left in sExeReturnInfo.
            sResult = ClsKf_ICInventory.GetQty(HMaterID, HWHID, ref sExeReturnInfo).ToString();
        }
    }
}
