/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain; its fields match
 * ClsKf_EntrustOutBillMain exactly, including the int HEmpID and HSCWHID among the long ids.
 */
using System;

namespace Model
{
    /// <summary>
    /// 委外工序出库单表头（字段与表 Kf_EntrustProcOutBillMain 的列同名）
    /// </summary>
    public class ClsKf_EntrustProcOutBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public int HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HMangerID;
        public bool HRedBlueFlag;
        public int HSCWHID;
        public long HSecManagerID;
        public long HSupID;
        public long HWHID;
    }
}
