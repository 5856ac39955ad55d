/*
 * Holds one stock-out request bill as a header model and detail rows, and gives the base bill
 * class its header and body tables, title and bill type code 1242.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 出库申请单（表头 Kf_StockOutRequestBillMain，表体 Kf_StockOutRequestBillSub）
    /// </summary>
    public class ClsKf_StockOutRequestBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_StockOutRequestBillMain omodel = new Model.ClsKf_StockOutRequestBillMain();
        public List<Model.ClsKf_StockOutRequestBillSub> DetailColl = new List<Model.ClsKf_StockOutRequestBillSub>();

        public ClsKf_StockOutRequestBill()
        {
            MvarItemKey = "Kf_StockOutRequestBillMain";
            MvarItemKeySub = "Kf_StockOutRequestBillSub";
            MvarReportTitle = "出库申请单";
            BillType = "1242";
        }
    }
}
