/*
 * Holds one move-request bill as a header model and detail rows, and its constructor gives the
 * base bill class the header and body table names, the report title and bill type code 1243.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 调拨申请单（表头 Kf_MoveStockRequestBillMain，表体 Kf_MoveStockRequestBillSub）
    /// </summary>
    public class ClsKf_MoveStockRequestBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_MoveStockRequestBillMain omodel = new Model.ClsKf_MoveStockRequestBillMain();
        public List<Model.ClsKf_MoveStockRequestBillSub> DetailColl = new List<Model.ClsKf_MoveStockRequestBillSub>();

        public ClsKf_MoveStockRequestBill()
        {
            MvarItemKey = "Kf_MoveStockRequestBillMain";
            MvarItemKeySub = "Kf_MoveStockRequestBillSub";
            MvarReportTitle = "调拨申请单";
            BillType = "1243";
        }
    }
}
