/*
 * Holds one other-in bill from the K3 tables as a header model and detail rows, with no barcode
 * list; bill type code 10 is set in the constructor.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 其他入库单（表头 Kf_OtherInBillMain_K3，表体 Kf_OtherInBillSub_K3）
    /// </summary>
    public class ClsKf_OtherInBill_K3 : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_OtherInBillMain_K3 omodel = new Model.ClsKf_OtherInBillMain_K3();
        public List<Model.ClsKf_OtherInBillSub_K3> DetailColl = new List<Model.ClsKf_OtherInBillSub_K3>();

        public ClsKf_OtherInBill_K3()
        {
            MvarItemKey = "Kf_OtherInBillMain_K3";
            MvarItemKeySub = "Kf_OtherInBillSub_K3";
            MvarReportTitle = "其他入库单";
            BillType = "10";
        }
    }
}
