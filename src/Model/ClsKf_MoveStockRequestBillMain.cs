/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain with no logic; every id here
 * is long, and it has no HRedBlueFlag.
 */
using System;

namespace Model
{
    /// <summary>
    /// 调拨申请单表头（字段与表 Kf_MoveStockRequestBillMain 的列同名）
    /// </summary>
    public class ClsKf_MoveStockRequestBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HMangerID;
        public long HSCWHID;
        public long HSecManagerID;
        public long HSupID;
        public long HWHID;
    }
}
