/*
 * Holds a virtual-warehouse out bill as header, detail and barcode rows, and sets the three table
 * keys, title and bill type code 1236 for the base bill class.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 虚仓出库单（表头 Kf_VirtualStockOutBillMain，表体 Kf_VirtualStockOutBillSub，条码明细 Kf_VirtualStockOutBillScheme）
    /// </summary>
    public class ClsKf_VirtualStockOutBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_VirtualStockOutBillMain omodel = new Model.ClsKf_VirtualStockOutBillMain();
        public List<Model.ClsKf_VirtualStockOutBillSub> DetailColl = new List<Model.ClsKf_VirtualStockOutBillSub>();
        /// <summary>
        /// Barcode rows that match the scheme table set in the constructor, one entry per row.
        /// </summary>
        public List<Model.ClsKf_VirtualStockOutBillScheme> DetailSubColl = new List<Model.ClsKf_VirtualStockOutBillScheme>();

        public ClsKf_VirtualStockOutBill()
        {
            MvarItemKey = "Kf_VirtualStockOutBillMain";
            MvarItemKeySub = "Kf_VirtualStockOutBillSub";
            MvarItemKeySubScheme = "Kf_VirtualStockOutBillScheme";
            MvarReportTitle = "虚仓出库单";
            BillType = "1236";
        }
    }
}
