/*
 * Holds one barcode line of a virtual-stock outbound bill. HQty is a double, while the body row
 * keeps long quantities.
 */
using System;

namespace Model
{
    /// <summary>
    /// 虚仓出库单条码明细（字段与表 Kf_VirtualStockOutBillScheme 的列同名）
    /// </summary>
    public class ClsKf_VirtualStockOutBillScheme
    {
        public long HItemID;
        public string HBarCode;
        public long HMaterID;
        public double HQty;
        public string HSourceBillNo;
        public string HSourceBillType;
        public long HSourceEntryID;
        public long HSourceInterID;
        public long HWhID;
    }
}
