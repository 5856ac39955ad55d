/*
 * Sets up the outsourced processing receipt bill on the shared bill base. It names header and
 * detail table keys, a report title and a bill type code, and holds the header and detail models.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 委外加工入库单（表头 Kf_EntrustInBillMain，表体 Kf_EntrustInBillSub）
    /// </summary>
    public class ClsKf_EntrustInBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_EntrustInBillMain omodel = new Model.ClsKf_EntrustInBillMain();
        public List<Model.ClsKf_EntrustInBillSub> DetailColl = new List<Model.ClsKf_EntrustInBillSub>();

        public ClsKf_EntrustInBill()
        {
            MvarItemKey = "Kf_EntrustInBillMain";
            MvarItemKeySub = "Kf_EntrustInBillSub";
            MvarReportTitle = "委外加工入库单";
            BillType = "1210";
        }
    }
}
