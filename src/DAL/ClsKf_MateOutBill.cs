/*
 * Sets up the material issue bill with header, detail and barcode scheme tables, and holds a model
 * or list for each. It also posts the bill to running stock through ClsKf_ICInventory, which runs
 * the whole bill in one transaction and refuses it if any line would drive stock negative.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 领用单（表头 Kf_MateOutBillMain，表体 Kf_MateOutBillSub，条码明细 Kf_MateOutBillScheme）
    /// </summary>
    public class ClsKf_MateOutBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_MateOutBillMain omodel = new Model.ClsKf_MateOutBillMain();
        public List<Model.ClsKf_MateOutBillSub> DetailColl = new List<Model.ClsKf_MateOutBillSub>();
        public List<Model.ClsKf_MateOutBillScheme> DetailSubColl = new List<Model.ClsKf_MateOutBillScheme>();

        public ClsKf_MateOutBill()
        {
            MvarItemKey = "Kf_MateOutBillMain";
            MvarItemKeySub = "Kf_MateOutBillSub";
            MvarItemKeySubScheme = "Kf_MateOutBillScheme";
            MvarReportTitle = "领用单";
            BillType = "1204";
        }

        /// <summary>
        /// KF核算：iFlag 为 1 时（审核）表体数量记入即时库存（出库），为 9 时（反审核）冲回；库存不足时返回 false 和原因
        /// </summary>
        public bool CheckKF(long HInterID, int iFlag, ref string sExeReturnInfo)
        {
            // Only the issuing columns HWHID and HSPID are passed, so an audit subtracts each
            // line's quantity from stock and flag 9 adds it back. For example, issuing 8 from
            // stock of 5 returns false with a shortage message.
            return ClsKf_ICInventory.CheckKF(MvarItemKeySub, HInterID, iFlag, null, null, "HWHID", "HSPID", ref sExeReturnInfo);
        }
    }
}
