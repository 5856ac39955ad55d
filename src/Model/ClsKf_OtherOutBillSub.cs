/*
 * Holds one bill body row as public fields with no methods; its fields match ClsKf_OtherInBillSub
 * in name and type.
 */
using System;

namespace Model
{
    /// <summary>
    /// 其他出库单表体（字段与表 Kf_OtherOutBillSub 的列同名）
    /// </summary>
    public class ClsKf_OtherOutBillSub
    {
        public string HBatchNo;
        public string HCloseMan;
        /// <summary>
        /// A newly created row has HCloseType false, HEntryCloseDate set to DateTime.MinValue and
        /// HCloseMan null, and nothing in this class keeps the three consistent with each other.
        /// </summary>
        public bool HCloseType;
        public DateTime HEntryCloseDate;
        public int HEntryID;
        public long HMaterID;
        public double HMoney;
        public string HPOOrderBillNo;
        public long HPOOrderEntryID;
        public long HPOOrderInterID;
        public double HPrice;
        public long HPropertyID;
        public double HQty;
        public double HQtyMust;
        public double HRelationMoney;
        public double HRelationQty;
        public string HRemark;
        public int HSCSPID;
        public int HSCWHID;
        public long HSecUnitID;
        public double HSecUnitRate;
        public string HSeOrderBillNo;
        public long HSeOrderEntryID;
        public long HSeOrderInterID;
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
