/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain; its fields match
 * ClsKf_OtherOutBillMain, with HEmpID, HSCWHID and HSupID as int ids.
 */
using System;

namespace Model
{
    /// <summary>
    /// 其他入库单表头（字段与表 Kf_OtherInBillMain 的列同名）
    /// </summary>
    public class ClsKf_OtherInBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public int HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HManagerID;
        public bool HRedBlueFlag;
        public int HSCWHID;
        public long HSecManagerID;
        public int HSupID;
        public long HWHID;
    }
}
