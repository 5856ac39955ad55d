/*
 * Holds one bill body row as public fields with no methods; it adds HOutPrice and HOutMoney beside
 * HPrice and HMoney, plus an HICMO link group, but it has no batch field.
 */
using System;

namespace Model
{
    /// <summary>
    /// 调拨申请单表体（字段与表 Kf_MoveStockRequestBillSub 的列同名）
    /// </summary>
    public class ClsKf_MoveStockRequestBillSub
    {
        public string HCloseMan;
        public bool HCloseType;
        public DateTime HEntryCloseDate;
        public int HEntryID;
        public string HICMOBillNo;
        public long HICMOEntryID;
        public long HICMOInterID;
        public long HMaterID;
        public double HMoney;
        /// <summary>
        /// The HOut values and the plain price and money are four separate doubles; this class
        /// neither computes nor compares them, so HOutMoney is not kept equal to HOutPrice times
        /// HQty.
        /// </summary>
        public double HOutMoney;
        public double HOutPrice;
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
        public long HSCWHID;
        public long HSecUnitID;
        public double HSecUnitRate;
        public string HSeOrderBillNo;
        public long HSeOrderEntryID;
        public long HSeOrderInterID;
        public string HSourceBillNo;
        public string HSourceBillType;
        public long HSourceEntryID;
        public long HSourceInterID;
        public long HUnitID;
        public long HWHID;
    }
}
