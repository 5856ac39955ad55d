/*
 * Holds the header fields that every bill header class inherits. A derived object starts with
 * HInterID 0, HBillStatus 0 and null strings until a caller fills them.
 */
using System;

namespace Model
{
    /// <summary>
    /// 单据表头基类：各单据表头共有的字段（审核、关闭、作废由 DBUtility.ClsXt_BaseBill 写入）
    /// </summary>
    public class ClsXt_BaseBillMain
    {
        public long HInterID;   //单据内码
        public string HBillNo;   //单据号
        public DateTime HDate;   //日期
        /// <summary>
        /// The year and period are long, not int.
        /// </summary>
        public long HYear;   //会计年度
        public long HPeriod;   //会计期间
        /// <summary>
        /// HBillStatus is an int, and its meaning is not set here.
        /// </summary>
        public int HBillStatus;   //单据状态
        public string HRemark;   //备注
        public string HMaker;   //制单人
        /// <summary>
        /// The audit dates are strings, unlike HDate, so this type does no parsing or range check
        /// on them.
        /// </summary>
        public string HMakeDate;   //制单日期
        public string HChecker;   //审核人
        public string HCheckDate;   //审核日期
        public string HCloseMan;   //关闭人
        public string HCloseDate;   //关闭日期
        public string HDeleteMan;   //作废人
        public string HDeleteDate;   //作废日期
        public string HUpDater;   //修改人
        public string HUpDateDate;   //修改日期
    }
}
