/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain with no logic; HSupID and
 * HWHID are int, unlike the long ids beside them.
 */
using System;

namespace Model
{
    /// <summary>
    /// 委外出库单表头（字段与表 Kf_EntrustOutBillMain_K3 的列同名）
    /// </summary>
    public class ClsKf_EntrustOutBillMain_K3 : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HManagerID;
        public bool HRedBlueFlag;
        public long HSecManagerID;
        public int HSupID;
        public int HWHID;
    }
}
