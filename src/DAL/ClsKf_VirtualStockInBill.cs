/*
 * Holds a virtual-warehouse in bill as header, detail and barcode rows, and sets the three table
 * keys, title and bill type code 1235 for the base bill class.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 虚仓入库单（表头 Kf_VirtualStockInBillMain，表体 Kf_VirtualStockInBillSub，条码明细 Kf_VirtualStockInBillScheme）
    /// </summary>
    public class ClsKf_VirtualStockInBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_VirtualStockInBillMain omodel = new Model.ClsKf_VirtualStockInBillMain();
        public List<Model.ClsKf_VirtualStockInBillSub> DetailColl = new List<Model.ClsKf_VirtualStockInBillSub>();
        /// <summary>
        /// Barcode rows that match the scheme table set in the constructor, one entry per row.
        /// </summary>
        public List<Model.ClsKf_VirtualStockInBillScheme> DetailSubColl = new List<Model.ClsKf_VirtualStockInBillScheme>();

        public ClsKf_VirtualStockInBill()
        {
            MvarItemKey = "Kf_VirtualStockInBillMain";
            MvarItemKeySub = "Kf_VirtualStockInBillSub";
            MvarItemKeySubScheme = "Kf_VirtualStockInBillScheme";
            MvarReportTitle = "虚仓入库单";
            BillType = "1235";
        }
    }
}
