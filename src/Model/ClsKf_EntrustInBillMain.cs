/*
 * Header of an outsourced processing receipt. It adds department, employee, supplier, warehouse
 * and manager ids and a red/blue flag to the inherited header fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// 委外加工入库单表头（字段与表 Kf_EntrustInBillMain 的列同名）
    /// </summary>
    public class ClsKf_EntrustInBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HMangerID;
        public bool HRedBlueFlag;
        public long HSCWHID;
        public long HSecManagerID;
        public long HSupID;
        public long HWHID;
    }
}
