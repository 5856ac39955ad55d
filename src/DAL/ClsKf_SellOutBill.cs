/*
 * Holds a sell-out bill with header, detail and barcode rows. It posts or reverses stock through
 * the shared inventory routine, deletes single scanned barcodes, and looks up a customer from a
 * return notice number.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 销售出库单（表头 Kf_SellOutBillMain，表体 Kf_SellOutBillSub，条码明细 Kf_SellOutBillScheme）
    /// </summary>
    public class ClsKf_SellOutBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_SellOutBillMain omodel = new Model.ClsKf_SellOutBillMain();
        public List<Model.ClsKf_SellOutBillSub> DetailColl = new List<Model.ClsKf_SellOutBillSub>();
        public List<Model.ClsKf_SellOutBillScheme> DetailSubColl = new List<Model.ClsKf_SellOutBillScheme>();

        public ClsKf_SellOutBill()
        {
            MvarItemKey = "Kf_SellOutBillMain";
            MvarItemKeySub = "Kf_SellOutBillSub";
            MvarItemKeySubScheme = "Kf_SellOutBillScheme";
            MvarReportTitle = "销售出库单";
            BillType = "1205";
        }

        /// <summary>
        /// KF核算：iFlag 为 1 时（审核）表体数量记入即时库存（出库），为 9 时（反审核）冲回；库存不足时返回 false 和原因
        /// </summary>
        public bool CheckKF(long HInterID, int iFlag, ref string sExeReturnInfo)
        {
            // Out-bill layout: null for the first column pair, "HWHID" and "HSPID" for the second.
            return ClsKf_ICInventory.CheckKF(MvarItemKeySub, HInterID, iFlag, null, null, "HWHID", "HSPID", ref sExeReturnInfo);
        }

        /// <summary>
        /// 删除一条扫描条码记录（条码明细表的 HItemID）
        /// </summary>
        public bool Sub_DelBarCode(long HItemID, ref string sExeReturnInfo)
        {
            // A parameterized delete of one barcode row by its HItemID in the scheme table; the
            // result is RunProc's success flag, and any error text goes to sExeReturnInfo.
            return new SQLHelper.ClsCN().RunProc("delete from " + MvarItemKeySubScheme + " where HItemID=@p0", ref sExeReturnInfo, HItemID);
        }

        /// <summary>
        /// 按退货通知单号（即库存的批次）取其客户内码，没有时返回 0
        /// </summary>
        public long Get_CusBySeOutStockBackBillNo(string sBillNo)
        {
            string sReturnInfo = "";
            System.Data.DataSet DS = new SQLHelper.ClsCN().RunProcReturn("select top 1 HCusID from h_v_IF_SeOutStockBackBillList where 单据号=@p0", "h_v_IF_SeOutStockBackBillList", ref sReturnInfo, sBillNo);
            // A failed query (null DataSet) and an unknown bill number both give 0, and the
            // query's error text in sReturnInfo is dropped.
            if (DS == null || DS.Tables[0].Rows.Count == 0)
                return 0;
            // Only the first match is read because of top 1, and HCusID is converted with
            // ClsPub.isLong.
            return Pub_Class.ClsPub.isLong(DS.Tables[0].Rows[0]["HCusID"]);
        }
    }
}
