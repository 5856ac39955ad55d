/*
 * Holds a purchase-in bill as header, detail rows and barcode rows, and posts or reverses its body
 * quantities in stock through ClsKf_ICInventory.CheckKF.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 采购入库单（表头 Kf_POStockInBillMain，表体 Kf_POStockInBillSub，条码明细 Kf_POStockInBillScheme）
    /// </summary>
    public class ClsKf_POStockInBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_POStockInBillMain omodel = new Model.ClsKf_POStockInBillMain();
        public List<Model.ClsKf_POStockInBillSub> DetailColl = new List<Model.ClsKf_POStockInBillSub>();
        /// <summary>
        /// Barcode rows for the scheme table named in the constructor, kept apart from the body
        /// rows in DetailColl.
        /// </summary>
        public List<Model.ClsKf_POStockInBillScheme> DetailSubColl = new List<Model.ClsKf_POStockInBillScheme>();

        public ClsKf_POStockInBill()
        {
            MvarItemKey = "Kf_POStockInBillMain";
            MvarItemKeySub = "Kf_POStockInBillSub";
            MvarItemKeySubScheme = "Kf_POStockInBillScheme";
            MvarReportTitle = "采购入库单";
            BillType = "1201";
        }

        /// <summary>
        /// KF核算：iFlag 为 1 时（审核）表体数量记入即时库存（入库），为 9 时（反审核）冲回；库存不足时返回 false 和原因
        /// </summary>
        public bool CheckKF(long HInterID, int iFlag, ref string sExeReturnInfo)
        {
            // Same column arguments as the other in-bills: "HWHID" and "HSPID" in the first pair,
            // null in the second.
            return ClsKf_ICInventory.CheckKF(MvarItemKeySub, HInterID, iFlag, "HWHID", "HSPID", null, null, ref sExeReturnInfo);
        }
    }
}
