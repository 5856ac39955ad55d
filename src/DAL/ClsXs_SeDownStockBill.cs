/*
 * Holds only the header model of a take-down notice; the body table is named for the base bill
 * class, but no detail list is kept here.
 */
using System;

namespace DAL
{
    /// <summary>
    /// 下架通知单（表头 Xs_SeDownStockBillMain，表体 Xs_SeDownStockBillSub）
    /// </summary>
    public class ClsXs_SeDownStockBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsXs_SeDownStockBillMain omodel = new Model.ClsXs_SeDownStockBillMain();

        public ClsXs_SeDownStockBill()
        {
            MvarItemKey = "Xs_SeDownStockBillMain";
            MvarItemKeySub = "Xs_SeDownStockBillSub";
            MvarReportTitle = "下架通知单";
            BillType = "1245";
        }
    }
}
