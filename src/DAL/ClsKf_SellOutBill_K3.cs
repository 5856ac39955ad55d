/*
 * Holds one sell-out bill from the K3 tables as a header model and detail rows, with bill type
 * code 21 and no barcode list.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 销售出库单（表头 Kf_SellOutBillMain_K3，表体 Kf_SellOutBillSub_K3）
    /// </summary>
    public class ClsKf_SellOutBill_K3 : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_SellOutBillMain_K3 omodel = new Model.ClsKf_SellOutBillMain_K3();
        public List<Model.ClsKf_SellOutBillSub_K3> DetailColl = new List<Model.ClsKf_SellOutBillSub_K3>();

        public ClsKf_SellOutBill_K3()
        {
            MvarItemKey = "Kf_SellOutBillMain_K3";
            MvarItemKeySub = "Kf_SellOutBillSub_K3";
            MvarReportTitle = "销售出库单";
            BillType = "21";
        }
    }
}
