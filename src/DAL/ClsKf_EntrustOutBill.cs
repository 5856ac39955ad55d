/*
 * Sets up the outsourced processing issue bill on the shared bill base. It names header and detail
 * table keys, a report title and a bill type code, and holds the header and detail models.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 委外加工出库单（表头 Kf_EntrustOutBillMain，表体 Kf_EntrustOutBillSub）
    /// </summary>
    public class ClsKf_EntrustOutBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_EntrustOutBillMain omodel = new Model.ClsKf_EntrustOutBillMain();
        public List<Model.ClsKf_EntrustOutBillSub> DetailColl = new List<Model.ClsKf_EntrustOutBillSub>();

        public ClsKf_EntrustOutBill()
        {
            MvarItemKey = "Kf_EntrustOutBillMain";
            MvarItemKeySub = "Kf_EntrustOutBillSub";
            MvarReportTitle = "委外加工出库单";
            BillType = "1211";
        }
    }
}
