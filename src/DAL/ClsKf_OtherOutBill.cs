/*
 * Holds an other-out bill as header, detail rows and barcode rows, and posts or reverses its body
 * quantities in stock through ClsKf_ICInventory.CheckKF.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 其他出库单（表头 Kf_OtherOutBillMain，表体 Kf_OtherOutBillSub，条码明细 Kf_OtherOutBillScheme）
    /// </summary>
    public class ClsKf_OtherOutBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_OtherOutBillMain omodel = new Model.ClsKf_OtherOutBillMain();
        public List<Model.ClsKf_OtherOutBillSub> DetailColl = new List<Model.ClsKf_OtherOutBillSub>();
        /// <summary>
        /// Barcode rows, kept apart from DetailColl because this bill also has the scheme table set
        /// in the constructor.
        /// </summary>
        public List<Model.ClsKf_OtherOutBillScheme> DetailSubColl = new List<Model.ClsKf_OtherOutBillScheme>();

        public ClsKf_OtherOutBill()
        {
            MvarItemKey = "Kf_OtherOutBillMain";
            MvarItemKeySub = "Kf_OtherOutBillSub";
            MvarItemKeySubScheme = "Kf_OtherOutBillScheme";
            MvarReportTitle = "其他出库单";
            BillType = "1206";
        }

        /// <summary>
        /// KF核算：iFlag 为 1 时（审核）表体数量记入即时库存（出库），为 9 时（反审核）冲回；库存不足时返回 false 和原因
        /// </summary>
        public bool CheckKF(long HInterID, int iFlag, ref string sExeReturnInfo)
        {
            // As an out-bill it leaves the first column pair null and passes "HWHID" and "HSPID"
            // in the second, the reverse of the in-bills.
            return ClsKf_ICInventory.CheckKF(MvarItemKeySub, HInterID, iFlag, null, null, "HWHID", "HSPID", ref sExeReturnInfo);
        }
    }
}
