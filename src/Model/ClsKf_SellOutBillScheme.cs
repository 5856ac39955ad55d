/*
 * Holds one barcode line of a sales-outbound bill. HQty is a double, and all IDs are long.
 */
using System;

namespace Model
{
    /// <summary>
    /// 销售出库单条码明细（字段与表 Kf_SellOutBillScheme 的列同名）
    /// </summary>
    public class ClsKf_SellOutBillScheme
    {
        public string HBarCode;
        public long HItemID;
        public long HMaterID;
        public double HQty;
        public string HSourceBillNo;
        public string HSourceBillType;
        public long HSourceEntryID;
        public long HSourceInterID;
        public long HWhID;
    }
}
