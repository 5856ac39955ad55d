/*
 * Holds one body row as public fields with no methods; it keeps HAuxqty and HAuxQtyMust beside
 * HQty and HQtyMust, and it has HDCStockID and HDCSPID but no HWHID.
 */
using System;

namespace Model
{
    /// <summary>
    /// 其他入库单表体（字段与表 Kf_OtherInBillSub_K3 的列同名）
    /// </summary>
    public class ClsKf_OtherInBillSub_K3
    {
        public double HAmount;
        public double HAuxprice;
        public double HAuxqty;
        public double HAuxQtyMust;
        public string HBatchNo;
        public long HDCSPID;
        public long HDCStockID;
        public int HEntryID;
        public long HMaterID;
        public long HPropertyID;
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
