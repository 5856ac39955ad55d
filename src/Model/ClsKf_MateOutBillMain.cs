/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain; it matches
 * ClsKf_OtherOutBillMain except that HEmpID is long here.
 */
using System;

namespace Model
{
    /// <summary>
    /// 领用单表头（字段与表 Kf_MateOutBillMain 的列同名）
    /// </summary>
    public class ClsKf_MateOutBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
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
