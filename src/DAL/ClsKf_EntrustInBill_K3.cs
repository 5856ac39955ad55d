/*
 * Sets up the outsourced receipt bill on the shared bill base with three tables: header, detail
 * and barcode scheme. It holds a model or list for each of them, and adds GetFirstBillK3.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 委外入库单（表头 Kf_EntrustInBillMain_K3，表体 Kf_EntrustInBillSub_K3，条码明细 Kf_EntrustInBillScheme_K3）
    /// </summary>
    public class ClsKf_EntrustInBill_K3 : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_EntrustInBillMain_K3 omodel = new Model.ClsKf_EntrustInBillMain_K3();
        public List<Model.ClsKf_EntrustInBillSub_K3> DetailColl = new List<Model.ClsKf_EntrustInBillSub_K3>();
        /// <summary>
        /// These are the barcode scheme rows, paired with the MvarItemKeySubScheme table key set in
        /// the constructor.
        /// </summary>
        public List<Model.ClsKf_EntrustInBillScheme_K3> DetailSubColl = new List<Model.ClsKf_EntrustInBillScheme_K3>();

        public ClsKf_EntrustInBill_K3()
        {
            MvarItemKey = "Kf_EntrustInBillMain_K3";
            MvarItemKeySub = "Kf_EntrustInBillSub_K3";
            MvarItemKeySubScheme = "Kf_EntrustInBillScheme_K3";
            MvarReportTitle = "委外入库单";
            BillType = "5";
        }

        /// <summary>
        /// 首张单据
        /// </summary>
        public bool GetFirstBillK3(ref string sExeReturnInfo)
        {
            // Forwards to the base GetFirstBill unchanged and passes its message back through
            // sExeReturnInfo.
            return GetFirstBill(ref sExeReturnInfo);
        }
    }
}
