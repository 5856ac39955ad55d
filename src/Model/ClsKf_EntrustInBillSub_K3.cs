/*
 * Holds one body row as public fields with no methods; besides quantities and prices it keeps
 * order, PPBom and source link groups, each with InterID, EntryID and a bill number, plus
 * HMaterName and HMaterModel text beside HMaterID.
 */
using System;

namespace Model
{
    /// <summary>
    /// 委外入库单表体（字段与表 Kf_EntrustInBillSub_K3 的列同名）
    /// </summary>
    public class ClsKf_EntrustInBillSub_K3
    {
        public double HAmount;
        public long HAuxPropID;
        public string HBarCode;
        public string HBatchNo;
        public int HEntryID;
        public long HEntrySupply;
        public long HMaterID;
        public string HMaterModel;
        public string HMaterName;
        public string HOrderBillNo;
        public long HOrderEntryID;
        public long HOrderInterID;
        /// <summary>
        /// HPlanPrice and HPlanAmount are separate doubles beside HPrice and HAmount, and nothing
        /// in this class keeps any of them in step with HQty.
        /// </summary>
        public double HPlanAmount;
        public double HPlanPrice;
        public string HPPBomBillNo;
        public long HPPBomEntryID;
        public long HPPBomInterID;
        public double HPrice;
        public long HProductID;
        public double HQty;
        public double HQtyMust;
        public string HRemark;
        public double HSecCoefficient;
        public double HSecQty;
        public long HSecUnitID;
        public string HSourceBillNo;
        public long HSourceEntryID;
        public long HSourceInterID;
        public string HSourceTranType;
        public long HSPID;
        public long HUnitID;
        public long HWhID;
    }
}
