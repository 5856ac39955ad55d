/*
 * Holds the purchase-inbound bill header. Inheriting ClsXt_BaseBillMain gives it the inner ID,
 * bill number, date, period and audit fields, and the ID fields below are added on top.
 */
using System;

namespace Model
{
    /// <summary>
    /// 采购入库单表头（字段与表 Kf_POStockInBillMain 的列同名）
    /// </summary>
    public class ClsKf_POStockInBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public string HMainSourceBillType;
        public long HManagerID;
        /// <summary>
        /// HRedBlueFlag is a bool, so it holds exactly two states and defaults to false.
        /// </summary>
        public bool HRedBlueFlag;
        public int HSCWHID;
        public long HSecManagerID;
        public long HSupID;
        public long HWHID;
    }
}
