/*
 * Sets up the processing-on-commission receipt bill on the shared bill base. It names header and
 * detail table keys, a report title and a bill type code, and holds the header and detail models.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 受托加工入库单（表头 Kf_InceptEntInBillMain，表体 Kf_InceptEntInBillSub）
    /// </summary>
    public class ClsKf_InceptEntInBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_InceptEntInBillMain omodel = new Model.ClsKf_InceptEntInBillMain();
        public List<Model.ClsKf_InceptEntInBillSub> DetailColl = new List<Model.ClsKf_InceptEntInBillSub>();

        public ClsKf_InceptEntInBill()
        {
            MvarItemKey = "Kf_InceptEntInBillMain";
            MvarItemKeySub = "Kf_InceptEntInBillSub";
            MvarReportTitle = "受托加工入库单";
            BillType = "1212";
        }
    }
}
