/*
 * Holds one body row of the ERP sales-outbound table. It has auxiliary and secondary quantities
 * next to the base ones, plus order, outbound-notice and source links.
 */
using System;

namespace Model
{
    /// <summary>
    /// 销售出库单表体（字段与表 Kf_SellOutBillSub_K3 的列同名）
    /// </summary>
    public class ClsKf_SellOutBillSub_K3
    {
        public double HAmount;
        public double HAuxPlanPrice;
        public double HAuxPrice;
        public double HAuxQty;
        public double HAuxQtyMust;
        public string HBatchNo;
        public int HEntryID;
        public int HEntrySupply;
        public long HMaterID;
        public string HOrderBillNo;
        /// <summary>
        /// HOrderEntryID, HOrderInterID and the HSEOut IDs are int, while the source IDs are long.
        /// </summary>
        public int HOrderEntryID;
        public int HOrderInterID;
        public double HPlanAmount;
        public double HQty;
        public double HQtyMust;
        public string HRemark;
        /// <summary>
        /// HSecCoefficient and HSecQty are doubles kept beside HSecUnitID.
        /// </summary>
        public double HSecCoefficient;
        public double HSecQty;
        public long HSecUnitID;
        public string HSEOutBillNo;
        public int HSEOutEntryID;
        public int HSEOutInterID;
        public string HSourceBillNo;
        public long HSourceEntryID;
        public long HSourceInterID;
        public string HSourceTranType;
        public long HSPID;
        public long HUnitID;
        public long HWhID;
    }
}
