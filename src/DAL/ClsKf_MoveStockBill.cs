/*
 * Sets up the transfer bill with header, detail and barcode scheme tables. It posts the details to
 * running stock by moving each line's quantity out of one warehouse and stock place into another
 * in a single transaction. It can also delete single scanned barcode rows from the scheme table.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 调拨单（表头 Kf_MoveStockBillMain，表体 Kf_MoveStockBillSub，条码明细 Kf_MoveStockBillScheme）
    /// </summary>
    public class ClsKf_MoveStockBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_MoveStockBillMain omodel = new Model.ClsKf_MoveStockBillMain();
        public List<Model.ClsKf_MoveStockBillSub> DetailColl = new List<Model.ClsKf_MoveStockBillSub>();
        public List<Model.ClsKf_MoveStockBillScheme> DetailSubColl = new List<Model.ClsKf_MoveStockBillScheme>();

        public ClsKf_MoveStockBill()
        {
            MvarItemKey = "Kf_MoveStockBillMain";
            MvarItemKeySub = "Kf_MoveStockBillSub";
            MvarItemKeySubScheme = "Kf_MoveStockBillScheme";
            MvarReportTitle = "调拨单";
            BillType = "1207";
        }

        /// <summary>
        /// KF核算：iFlag 为 1 时（审核）表体数量记入即时库存（调拨），为 9 时（反审核）冲回；库存不足时返回 false 和原因
        /// </summary>
        public bool CheckKF(long HInterID, int iFlag, ref string sExeReturnInfo)
        {
            // Each line is posted into HWHID/HSPID and out of HSCWHID/HSCSPID in one transaction.
            // For example, auditing a transfer of 6 from A to B adds 6 to B and subtracts 6 from
            // A; if A holds only 4, the whole bill rolls back. A reversal first takes stock back
            // out of the receiving side.
            return ClsKf_ICInventory.CheckKF(MvarItemKeySub, HInterID, iFlag, "HWHID", "HSPID", "HSCWHID", "HSCSPID", ref sExeReturnInfo);
        }

        /// <summary>
        /// 删除一条扫描条码记录（条码明细表的 HItemID）
        /// </summary>
        public bool Sub_DelBarCode(long HItemID, ref string sExeReturnInfo)
        {
            // Matches on HItemID alone; the bill the row belongs to is not checked.
            return new SQLHelper.ClsCN().RunProc("delete from " + MvarItemKeySubScheme + " where HItemID=@p0", ref sExeReturnInfo, HItemID);
        }
    }
}
