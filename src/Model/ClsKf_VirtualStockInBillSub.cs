/*
 * Holds one detail line of a virtual-warehouse stock-in bill as public fields: material, unit,
 * warehouse, location and location group, batch, required and actual quantity, source-bill link
 * and line close state. It has no behaviour; callers fill and read the fields directly.
 */
using System;

namespace Model
{
    /// <summary>
    /// 虚仓入库单表体（字段与表 Kf_VirtualStockInBillSub 的列同名）
    /// </summary>
    public class ClsKf_VirtualStockInBillSub
    {
        public string HBatchNo;
        public string HCloseMan;
        public bool HCloseType;
        public DateTime HDate;
        public DateTime HEntryCloseDate;
        public int HEntryID;
        public long HMaterID;
        public double HQty;
        public double HQtyMust;
        public long HRelationMoney;
        public long HRelationQty;
        public string HRemark;
        public string HSourceBillNo;
        public string HSourceBillType;
        public long HSourceEntryID;
        public long HSourceInterID;
        public long HSPGroupID;
        public long HSPID;
        public long HUnitID;
        public long HWHID;
    }
}
