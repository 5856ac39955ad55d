/*
 * Sets up the processing-on-commission issue bill on the shared bill base. It names header and
 * detail table keys, a report title and a bill type code, and holds the header and detail models
 * for the bill.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 受托加工出库单（表头 Kf_InceptEntOutBillMain，表体 Kf_InceptEntOutBillSub）
    /// </summary>
    public class ClsKf_InceptEntOutBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_InceptEntOutBillMain omodel = new Model.ClsKf_InceptEntOutBillMain();
        public List<Model.ClsKf_InceptEntOutBillSub> DetailColl = new List<Model.ClsKf_InceptEntOutBillSub>();

        public ClsKf_InceptEntOutBill()
        {
            MvarItemKey = "Kf_InceptEntOutBillMain";
            MvarItemKeySub = "Kf_InceptEntOutBillSub";
            MvarReportTitle = "受托加工出库单";
            BillType = "1213";
        }
    }
}
