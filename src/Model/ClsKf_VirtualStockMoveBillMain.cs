/*
 * Holds the virtual-stock transfer header. It keeps two warehouse IDs, HWHID and HSCWHID, both
 * long, beside the customer and class IDs.
 */
using System;

namespace Model
{
    /// <summary>
    /// 虚仓调拨单表头（字段与表 Kf_VirtualStockMoveBillMain 的列同名）
    /// </summary>
    public class ClsKf_VirtualStockMoveBillMain : ClsXt_BaseBillMain
    {
        public long HCusID;
        public long HDeptID;
        public long HKeeperID;
        public long HSCWHID;
        public long HSecManagerID;
        public long HSupID;
        public long HVirtualStockClassID;
        public long HWHID;
    }
}
