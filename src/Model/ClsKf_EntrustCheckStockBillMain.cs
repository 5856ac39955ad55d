/*
 * Header of an outsourced adjustment bill. It adds department, employee, supplier, warehouse and
 * manager ids plus a red/blue flag to the inherited header fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// 委外调整单表头（字段与表 Kf_EntrustCheckStockBillMain 的列同名）
    /// </summary>
    public class ClsKf_EntrustCheckStockBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HManagerID;
        public bool HRedBlueFlag;
        public long HSCWHID;
        public long HSecManagerID;
        public long HSupID;
        public long HWHID;
    }
}
