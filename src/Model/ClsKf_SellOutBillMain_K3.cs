/*
 * Holds the sales-outbound header for the ERP table, reduced to address, staff, warehouse and
 * HSourceTranType on top of the base header.
 */
using System;

namespace Model
{
    /// <summary>
    /// 销售出库单表头（字段与表 Kf_SellOutBillMain_K3 的列同名）
    /// </summary>
    public class ClsKf_SellOutBillMain_K3 : ClsXt_BaseBillMain
    {
        public string HAddress;
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public long HKeeperID;
        public long HManagerID;
        public long HSecManagerID;
        public string HSourceTranType;
        public long HSupID;
        public long HWHID;
    }
}
