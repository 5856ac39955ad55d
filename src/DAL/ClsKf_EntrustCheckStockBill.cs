/*
 * Sets up the outsourced adjustment bill on the shared bill base. It names header and detail table
 * keys, a report title and a bill type code, and holds the header model and detail rows in omodel
 * and DetailColl.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 委外调整单（表头 Kf_EntrustCheckStockBillMain，表体 Kf_EntrustCheckStockBillSub）
    /// </summary>
    public class ClsKf_EntrustCheckStockBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_EntrustCheckStockBillMain omodel = new Model.ClsKf_EntrustCheckStockBillMain();
        public List<Model.ClsKf_EntrustCheckStockBillSub> DetailColl = new List<Model.ClsKf_EntrustCheckStockBillSub>();

        public ClsKf_EntrustCheckStockBill()
        {
            MvarItemKey = "Kf_EntrustCheckStockBillMain";
            MvarItemKeySub = "Kf_EntrustCheckStockBillSub";
            MvarReportTitle = "委外调整单";
            BillType = "1222";
        }
    }
}
