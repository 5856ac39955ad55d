/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain; HICCard is a plain string
 * that stays null until it is set.
 */
using System;

namespace Model
{
    /// <summary>
    /// 领用申请单表头（字段与表 Kf_MateOutRequestBillMain 的列同名）
    /// </summary>
    public class ClsKf_MateOutRequestBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HICCard;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HManagerID;
        public long HSecManagerID;
    }
}
