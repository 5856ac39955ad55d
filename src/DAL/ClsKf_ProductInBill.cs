/*
 * Holds a product-in bill as a header model and detail rows; unlike the other in-bills it sets no
 * scheme table and has no stock-posting method.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 产品入库单（表头 Kf_ProductInBillMain，表体 Kf_ProductInBillSub）
    /// </summary>
    public class ClsKf_ProductInBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_ProductInBillMain omodel = new Model.ClsKf_ProductInBillMain();
        public List<Model.ClsKf_ProductInBillSub> DetailColl = new List<Model.ClsKf_ProductInBillSub>();

        public ClsKf_ProductInBill()
        {
            MvarItemKey = "Kf_ProductInBillMain";
            MvarItemKeySub = "Kf_ProductInBillSub";
            MvarReportTitle = "产品入库单";
            BillType = "1202";
        }
    }
}
