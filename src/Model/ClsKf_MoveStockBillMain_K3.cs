/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain with no logic; it has no
 * HManagerID, and HSupID is its only int id.
 */
using System;

namespace Model
{
    /// <summary>
    /// KD调拨单表头（字段与表 Kf_MoveStockBillMain_K3 的列同名）
    /// </summary>
    public class ClsKf_MoveStockBillMain_K3 : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public bool HRedBlueFlag;
        public long HSCWHID;
        public long HSecManagerID;
        public int HSupID;
        public long HWHID;
    }
}
