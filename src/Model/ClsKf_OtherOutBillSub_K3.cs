/*
 * Holds one body row of the other-outbound bill for the ERP table. Every field is public and
 * starts at 0 or null until a caller sets it.
 */
using System;

namespace Model
{
    /// <summary>
    /// 其他出库单表体（字段与表 Kf_OtherOutBillSub_K3 的列同名）
    /// </summary>
    public class ClsKf_OtherOutBillSub_K3
    {
        public double HAmount;
        public double HAuxprice;
        public string HBatchNo;
        /// <summary>
        /// The IDs are long and HEntryID is int, so a row number above 2,147,483,647 will not fit.
        /// </summary>
        public long HDCStockID;
        public int HEntryID;
        public long HMaterID;
        public double HQty;
        public double HQtyMust;
        public string HRemark;
        public long HSecUnitID;
        public double HSecUnitRate;
        public string HSourceBillNo;
        public string HSourceBillType;
        public long HSourceEntryID;
        public long HSourceInterID;
        public long HUnitID;
    }
}
