/*
 * Sets up the outsourced issue bill on the shared bill base with header, detail and barcode scheme
 * tables and holds a model or list for each of them.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 委外出库单（表头 Kf_EntrustOutBillMain_K3，表体 Kf_EntrustOutBillSub_K3，条码明细 Kf_EntrustOutBillScheme_K3）
    /// </summary>
    public class ClsKf_EntrustOutBill_K3 : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_EntrustOutBillMain_K3 omodel = new Model.ClsKf_EntrustOutBillMain_K3();
        public List<Model.ClsKf_EntrustOutBillSub_K3> DetailColl = new List<Model.ClsKf_EntrustOutBillSub_K3>();
        public List<Model.ClsKf_EntrustOutBillScheme_K3> DetailSubColl = new List<Model.ClsKf_EntrustOutBillScheme_K3>();

        public ClsKf_EntrustOutBill_K3()
        {
            MvarItemKey = "Kf_EntrustOutBillMain_K3";
            MvarItemKeySub = "Kf_EntrustOutBillSub_K3";
            MvarItemKeySubScheme = "Kf_EntrustOutBillScheme_K3";
            MvarReportTitle = "委外出库单";
            BillType = "28";
            // Unlike the outsourced receipt _K3 class, this bill also sets MvarK3TableName, here
            // to ICStockBill.
            MvarK3TableName = "ICStockBill";
        }
    }
}
