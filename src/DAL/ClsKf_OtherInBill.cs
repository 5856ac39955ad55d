/*
 * Holds an other-in bill as header, detail rows and barcode rows, and posts or reverses its body
 * quantities in stock through ClsKf_ICInventory.CheckKF.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 其他入库单（表头 Kf_OtherInBillMain，表体 Kf_OtherInBillSub，条码明细 Kf_OtherInBillScheme）
    /// </summary>
    public class ClsKf_OtherInBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_OtherInBillMain omodel = new Model.ClsKf_OtherInBillMain();
        public List<Model.ClsKf_OtherInBillSub> DetailColl = new List<Model.ClsKf_OtherInBillSub>();
        /// <summary>
        /// Barcode rows, kept apart from DetailColl because this bill also has the scheme table set
        /// in the constructor.
        /// </summary>
        public List<Model.ClsKf_OtherInBillScheme> DetailSubColl = new List<Model.ClsKf_OtherInBillScheme>();

        public ClsKf_OtherInBill()
        {
            MvarItemKey = "Kf_OtherInBillMain";
            MvarItemKeySub = "Kf_OtherInBillSub";
            MvarItemKeySubScheme = "Kf_OtherInBillScheme";
            MvarReportTitle = "其他入库单";
            BillType = "1203";
        }

        /// <summary>
        /// KF核算：iFlag 为 1 时（审核）表体数量记入即时库存（入库），为 9 时（反审核）冲回；库存不足时返回 false 和原因
        /// </summary>
        public bool CheckKF(long HInterID, int iFlag, ref string sExeReturnInfo)
        {
            // An in-bill passes "HWHID" and "HSPID" in the first column pair and null in the
            // second; the out-bills swap them.
            return ClsKf_ICInventory.CheckKF(MvarItemKeySub, HInterID, iFlag, "HWHID", "HSPID", null, null, ref sExeReturnInfo);
        }
    }
}
