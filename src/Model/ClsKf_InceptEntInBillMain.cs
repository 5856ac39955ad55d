/*
 * Holds one bill header as public fields on top of ClsXt_BaseBillMain; HEmpID, HManagerID, HSCWHID
 * and HSupID are int, so ids above int.MaxValue, 2,147,483,647, cannot be stored in them.
 */
using System;

namespace Model
{
    /// <summary>
    /// 受托加工入库单表头（字段与表 Kf_InceptEntInBillMain 的列同名）
    /// </summary>
    public class ClsKf_InceptEntInBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public int HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public int HManagerID;
        public bool HRedBlueFlag;
        public int HSCWHID;
        public long HSecManagerID;
        public int HSupID;
        public long HWHID;
    }
}
