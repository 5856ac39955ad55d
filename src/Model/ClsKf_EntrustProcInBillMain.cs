/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain with no logic; it has no
 * HEmpID, and every id here is long.
 */
using System;

namespace Model
{
    /// <summary>
    /// 委外工序入库单表头（字段与表 Kf_EntrustProcInBillMain 的列同名）
    /// </summary>
    public class ClsKf_EntrustProcInBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HMangerID;
        public bool HRedBlueFlag;
        public long HSecManagerID;
        public long HSupID;
        public long HWHID;
    }
}
