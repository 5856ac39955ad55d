/*
 * Holds a virtual-warehouse move bill as header, detail and barcode rows, and sets the three table
 * keys, title and bill type code 1237 for the base bill class.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 虚仓调拨单（表头 Kf_VirtualStockMoveBillMain，表体 Kf_VirtualStockMoveBillSub，条码明细 Kf_VirtualStockMoveBillScheme）
    /// </summary>
    public class ClsKf_VirtualStockMoveBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_VirtualStockMoveBillMain omodel = new Model.ClsKf_VirtualStockMoveBillMain();
        public List<Model.ClsKf_VirtualStockMoveBillSub> DetailColl = new List<Model.ClsKf_VirtualStockMoveBillSub>();
        /// <summary>
        /// Barcode rows that match the scheme table set in the constructor, one entry per row.
        /// </summary>
        public List<Model.ClsKf_VirtualStockMoveBillScheme> DetailSubColl = new List<Model.ClsKf_VirtualStockMoveBillScheme>();

        public ClsKf_VirtualStockMoveBill()
        {
            MvarItemKey = "Kf_VirtualStockMoveBillMain";
            MvarItemKeySub = "Kf_VirtualStockMoveBillSub";
            MvarItemKeySubScheme = "Kf_VirtualStockMoveBillScheme";
            MvarReportTitle = "虚仓调拨单";
            BillType = "1237";
        }
    }
}
