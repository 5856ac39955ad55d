/*
 * Holds the sales-outbound bill header. It inherits the shared header fields from
 * ClsXt_BaseBillMain and adds convey, currency, contact and sales-order fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// 销售出库单表头（字段与表 Kf_SellOutBillMain 的列同名）
    /// </summary>
    public class ClsKf_SellOutBillMain : ClsXt_BaseBillMain
    {
        public long HConveyCompID;
        /// <summary>
        /// HConveyMoney is a double, while the convey company and type are long IDs.
        /// </summary>
        public double HConveyMoney;
        public long HConveyTypeID;
        public long HCurID;
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        /// <summary>
        /// Contact name and phone are free strings with no format check in this type.
        /// </summary>
        public string HLinkMan;
        public string HLinkPhone;
        public string HMainSourceBillType;
        public long HManagerID;
        public bool HRedBlueFlag;
        public int HSCWHID;
        public long HSecManagerID;
        public long HSellSID;
        public string HSeOrderBillNo;
        public long HSupID;
        public long HWHID;
    }
}
