/*
 * Holds one bill body row as public fields with no methods; it has the same fields as
 * ClsKf_EntrustOutBillSub, including the long HSCSPID and the int HSCWHID.
 */
using System;

namespace Model
{
    /// <summary>
    /// 领用单表体（字段与表 Kf_MateOutBillSub 的列同名）
    /// </summary>
    public class ClsKf_MateOutBillSub
    {
        public string HBatchNo;
        public string HCloseMan;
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
        public long HSCSPID;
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
        /// <summary>
        /// HSPGroupID and HSPID are both long, and nothing here ties one to the other, so each must
        /// be set on its own.
        /// </summary>
        public long HSPGroupID;
        public long HSPID;
        public long HUnitID;
        public long HWHID;
    }
}
