/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain with no logic; all of its
 * ids are long, and it has no HInnerBillNo.
 */
using System;

namespace Model
{
    /// <summary>
    /// 其他入库单表头（字段与表 Kf_OtherInBillMain_K3 的列同名）
    /// </summary>
    public class ClsKf_OtherInBillMain_K3 : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public long HFManagerID;
        public long HManagerID;
        public long HSCWHID;
        public long HSManagerID;
        public long HSupplyID;
    }
}
