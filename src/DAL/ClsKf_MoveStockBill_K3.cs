/*
 * Holds one move-stock bill as a header model plus a list of detail rows, and in the constructor
 * sets the header and body table keys, report title and bill type code for the base bill class.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// KD调拨单（表头 Kf_MoveStockBillMain_K3，表体 Kf_MoveStockBillSub_K3）
    /// </summary>
    public class ClsKf_MoveStockBill_K3 : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_MoveStockBillMain_K3 omodel = new Model.ClsKf_MoveStockBillMain_K3();
        public List<Model.ClsKf_MoveStockBillSub_K3> DetailColl = new List<Model.ClsKf_MoveStockBillSub_K3>();

        public ClsKf_MoveStockBill_K3()
        {
            MvarItemKey = "Kf_MoveStockBillMain_K3";
            MvarItemKeySub = "Kf_MoveStockBillSub_K3";
            MvarReportTitle = "KD调拨单";
            BillType = "41";
        }
    }
}
