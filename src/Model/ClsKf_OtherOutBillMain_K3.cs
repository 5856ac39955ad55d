/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain; it matches
 * ClsKf_OtherInBillMain_K3 field for field.
 */
using System;

namespace Model
{
    /// <summary>
    /// 其他出库单表头（字段与表 Kf_OtherOutBillMain_K3 的列同名）
    /// </summary>
    public class ClsKf_OtherOutBillMain_K3 : ClsXt_BaseBillMain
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
