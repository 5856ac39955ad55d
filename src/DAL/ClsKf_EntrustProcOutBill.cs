/*
 * Sets up the outsourced process issue bill on the shared bill base. It names header and detail
 * table keys, a report title and a bill type code, and holds the header and detail models for
 * editing.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 委外工序出库单（表头 Kf_EntrustProcOutBillMain，表体 Kf_EntrustProcOutBillSub）
    /// </summary>
    public class ClsKf_EntrustProcOutBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_EntrustProcOutBillMain omodel = new Model.ClsKf_EntrustProcOutBillMain();
        public List<Model.ClsKf_EntrustProcOutBillSub> DetailColl = new List<Model.ClsKf_EntrustProcOutBillSub>();

        public ClsKf_EntrustProcOutBill()
        {
            MvarItemKey = "Kf_EntrustProcOutBillMain";
            MvarItemKeySub = "Kf_EntrustProcOutBillSub";
            MvarReportTitle = "委外工序出库单";
            BillType = "1233";
        }
    }
}
