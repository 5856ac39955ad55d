/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain with no logic.
 */
using System;

namespace Model
{
    /// <summary>
    /// 生产领料单表头（字段与表 Kf_MateOutBillMain_K3 的列同名）
    /// </summary>
    public class ClsKf_MateOutBillMain_K3 : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HManagerID;
        public int HPurposeID;
        /// <summary>
        /// HRedBlueFlag is a long here rather than a bool, so it holds a number and defaults to 0,
        /// not false.
        /// </summary>
        public long HRedBlueFlag;
        public long HSCWHID;
        public long HSecManagerID;
        public int HSupID;
        public int HWHID;
    }
}
