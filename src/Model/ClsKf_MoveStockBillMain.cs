/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain; besides the usual ids it
 * carries HAddress, HLinkMan, HLinkPhone and the HConvey fields, with HConveyMoney stored as a
 * double.
 */
using System;

namespace Model
{
    /// <summary>
    /// 调拨单表头（字段与表 Kf_MoveStockBillMain 的列同名）
    /// </summary>
    public class ClsKf_MoveStockBillMain : ClsXt_BaseBillMain
    {
        public string HAddress;
        public long HConveyCompID;
        public double HConveyMoney;
        public long HConveyTypeID;
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public long HKeeperID;
        public string HLinkMan;
        public string HLinkPhone;
        public long HManagerID;
        public bool HRedBlueFlag;
        public long HSCWHID;
        public long HSecManagerID;
        public long HSupID;
        public long HWHID;
    }
}
