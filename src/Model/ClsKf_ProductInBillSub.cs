/*
 * Holds one body row of the product-inbound bill. It has the same layout as the purchase-inbound
 * row without the order and tax prices, and it adds HEngineNum, HLeaveFactCard and HUnderPanNum as
 * text.
 */
using System;

namespace Model
{
    /// <summary>
    /// 产品入库单表体（字段与表 Kf_ProductInBillSub 的列同名）
    /// </summary>
    public class ClsKf_ProductInBillSub
    {
        public string HBatchNo;
        public string HCloseMan;
        public bool HCloseType;
        public string HEngineNum;
        /// <summary>
        /// If it is never assigned, HEntryCloseDate stays DateTime.MinValue.
        /// </summary>
        public DateTime HEntryCloseDate;
        public int HEntryID;
        public string HLeaveFactCard;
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
        /// <summary>
        /// HSCSPID and HSCWHID are int, while HSPID and HWHID are long.
        /// </summary>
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
        public string HUnderPanNum;
        public long HUnitID;
        public long HWHID;
    }
}
