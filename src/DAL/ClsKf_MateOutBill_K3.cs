/*
 * Sets up the production material issue bill on the shared bill base with header and detail table
 * keys, a report title, a bill type code and ICStockBill as MvarK3TableName.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 生产领料单（表头 Kf_MateOutBillMain_K3，表体 Kf_MateOutBillSub_K3）
    /// </summary>
    public class ClsKf_MateOutBill_K3 : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_MateOutBillMain_K3 omodel = new Model.ClsKf_MateOutBillMain_K3();
        public List<Model.ClsKf_MateOutBillSub_K3> DetailColl = new List<Model.ClsKf_MateOutBillSub_K3>();

        public ClsKf_MateOutBill_K3()
        {
            MvarItemKey = "Kf_MateOutBillMain_K3";
            MvarItemKeySub = "Kf_MateOutBillSub_K3";
            MvarReportTitle = "生产领料单";
            BillType = "24";
            MvarK3TableName = "ICStockBill";
        }
    }
}
