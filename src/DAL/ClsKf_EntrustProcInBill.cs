/*
 * Sets up the outsourced process receipt bill on the shared bill base. It names header and detail
 * table keys, a report title and a bill type code, and holds the header and detail models.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 委外工序入库单（表头 Kf_EntrustProcInBillMain，表体 Kf_EntrustProcInBillSub）
    /// </summary>
    public class ClsKf_EntrustProcInBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_EntrustProcInBillMain omodel = new Model.ClsKf_EntrustProcInBillMain();
        public List<Model.ClsKf_EntrustProcInBillSub> DetailColl = new List<Model.ClsKf_EntrustProcInBillSub>();

        public ClsKf_EntrustProcInBill()
        {
            MvarItemKey = "Kf_EntrustProcInBillMain";
            MvarItemKeySub = "Kf_EntrustProcInBillSub";
            MvarReportTitle = "委外工序入库单";
            BillType = "1232";
        }
    }
}
