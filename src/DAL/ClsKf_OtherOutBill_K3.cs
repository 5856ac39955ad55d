/*
 * Holds one other-out bill from the K3 tables as a header model and detail rows, with no barcode
 * list; it shares bill type code 10 with the K3 other-in bill.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 其他出库单（表头 Kf_OtherOutBillMain_K3，表体 Kf_OtherOutBillSub_K3）
    /// </summary>
    public class ClsKf_OtherOutBill_K3 : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_OtherOutBillMain_K3 omodel = new Model.ClsKf_OtherOutBillMain_K3();
        public List<Model.ClsKf_OtherOutBillSub_K3> DetailColl = new List<Model.ClsKf_OtherOutBillSub_K3>();

        public ClsKf_OtherOutBill_K3()
        {
            MvarItemKey = "Kf_OtherOutBillMain_K3";
            MvarItemKeySub = "Kf_OtherOutBillSub_K3";
            MvarReportTitle = "其他出库单";
            BillType = "10";
        }
    }
}
