/*
 * Holds one barcode detail row as public fields with no logic; unlike the other barcode rows it
 * carries HSCWhID as well as HWhID.
 */
using System;

namespace Model
{
    /// <summary>
    /// 调拨单条码明细（字段与表 Kf_MoveStockBillScheme 的列同名）
    /// </summary>
    public class ClsKf_MoveStockBillScheme
    {
        public string HBarCode;
        public long HItemID;
        public long HMaterID;
        public double HQty;
        public long HSCWhID;
        public string HSourceBillNo;
        public string HSourceBillType;
        public long HSourceEntryID;
        public long HSourceInterID;
        public long HWhID;
    }
}
