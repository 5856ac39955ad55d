/*
 * Holds one bill header as public fields added to those of ClsXt_BaseBillMain; it has no logic, so
 * callers fill and read the fields directly.
 */
using System;

namespace Model
{
    /// <summary>
    /// 委外入库单表头（字段与表 Kf_EntrustInBillMain_K3 的列同名）
    /// </summary>
    public class ClsKf_EntrustInBillMain_K3 : ClsXt_BaseBillMain
    {
        public string HBillType;
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HManagerID;
        public long HSecManagerID;
    }
}
