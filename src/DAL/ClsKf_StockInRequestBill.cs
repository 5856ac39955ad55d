/*
 * Holds one stock-in request bill as a header model and detail rows, and gives the base bill class
 * its header and body tables, title and bill type code 1241.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 入库申请单（表头 Kf_StockInRequestBillMain，表体 Kf_StockInRequestBillSub）
    /// </summary>
    public class ClsKf_StockInRequestBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_StockInRequestBillMain omodel = new Model.ClsKf_StockInRequestBillMain();
        public List<Model.ClsKf_StockInRequestBillSub> DetailColl = new List<Model.ClsKf_StockInRequestBillSub>();

        public ClsKf_StockInRequestBill()
        {
            MvarItemKey = "Kf_StockInRequestBillMain";
            MvarItemKeySub = "Kf_StockInRequestBillSub";
            MvarReportTitle = "入库申请单";
            BillType = "1241";
        }
    }
}
