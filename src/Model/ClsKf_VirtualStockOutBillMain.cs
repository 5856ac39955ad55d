/*
 * Holds the virtual-stock outbound header. It adds HLinkBillNo as text beside the customer, class
 * and staff IDs.
 */
using System;

namespace Model
{
    /// <summary>
    /// 虚仓出库单表头（字段与表 Kf_VirtualStockOutBillMain 的列同名）
    /// </summary>
    public class ClsKf_VirtualStockOutBillMain : ClsXt_BaseBillMain
    {
        public long HCusID;
        public long HDeptID;
        public long HEmpID;
        public long HKeeperID;
        public string HLinkBillNo;
        public long HManagerID;
        public long HSecManagerID;
        public long HSupID;
        public long HVirtualStockClassID;
        public long HWHID;
    }
}
