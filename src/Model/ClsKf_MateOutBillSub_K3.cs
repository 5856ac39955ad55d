/*
 * Holds one body row as public fields with no methods; alongside the HPOOrder, HSeOrder and
 * HSource link groups it adds HICMO and HRequest fields, and it has no close fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// 生产领料单表体（字段与表 Kf_MateOutBillSub_K3 的列同名）
    /// </summary>
    public class ClsKf_MateOutBillSub_K3
    {
        public string HBatchNo;
        public int HEntryID;
        public string HICMOBillNo;
        public long HICMOInterID;
        public long HMaterID;
        public double HMoney;
        public string HPOOrderBillNo;
        public long HPOOrderEntryID;
        public long HPOOrderInterID;
        public double HPrice;
        public long HPropertyID;
        public double HQty;
        public double HQtyMust;
        public double HRelationQty;
        public string HRemark;
        /// <summary>
        /// HRequestInterID and HRequestEntryID come without a matching bill number field, while the
        /// HICMO group has HICMOBillNo and HICMOInterID but no entry id.
        /// </summary>
        public long HRequestEntryID;
        public long HRequestInterID;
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
