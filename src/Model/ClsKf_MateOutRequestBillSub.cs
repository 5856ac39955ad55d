/*
 * Holds one bill body row as public fields with no methods; unlike most body rows it has its own
 * HDate and no batch or secondary unit fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// 领用申请单表体（字段与表 Kf_MateOutRequestBillSub 的列同名）
    /// </summary>
    public class ClsKf_MateOutRequestBillSub
    {
        public string HCloseMan;
        public bool HCloseType;
        /// <summary>
        /// HDate and HEntryCloseDate are non-nullable, so both read as DateTime.MinValue until they
        /// are assigned.
        /// </summary>
        public DateTime HDate;
        public DateTime HEntryCloseDate;
        public int HEntryID;
        public string HICMOBillNo;
        public long HICMOEntryID;
        public long HICMOInterID;
        public long HMaterID;
        public double HMoney;
        public string HPOOrderBillNo;
        public long HPOOrderEntryID;
        public long HPOOrderInterID;
        public double HPrice;
        public double HQty;
        public double HRelationMoney;
        public double HRelationQty;
        public string HRemark;
        public string HSourceBillNo;
        public string HSourceBillType;
        public long HSourceEntryID;
        public long HSourceInterID;
        public long HUnitID;
        public long HWHID;
    }
}
