/*
 * Holds one detail line of a virtual-warehouse transfer bill as public fields, with no behaviour.
 * Beside material, unit, batch, quantities, source-bill link and line close state, it carries two
 * warehouse, location and location-group sets: the HSC-prefixed IDs and the plain HWHID, HSPID and
 * HSPGroupID.
 */
using System;

namespace Model
{
    /// <summary>
    /// 虚仓调拨单表体（字段与表 Kf_VirtualStockMoveBillSub 的列同名）
    /// </summary>
    public class ClsKf_VirtualStockMoveBillSub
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
        /// <summary>
        /// HSCSPGroupID, HSCSPID and HSCWHID form one set and are kept apart from the HSPGroupID,
        /// HSPID and HWHID set below.
        /// </summary>
        public long HSCSPGroupID;
        public long HSCSPID;
        public long HSCWHID;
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
