/*
 * Holds the inbound-request header. On top of ClsXt_BaseBillMain it adds only the staff, supplier
 * and warehouse IDs.
 */
using System;

namespace Model
{
    /// <summary>
    /// 入库申请单表头（字段与表 Kf_StockInRequestBillMain 的列同名）
    /// </summary>
    public class ClsKf_StockInRequestBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        /// <summary>
        /// The field is spelled HMangerID here, unlike HManagerID on other headers.
        /// </summary>
        public long HMangerID;
        public long HSecManagerID;
        public long HSupID;
        public long HWHID;
    }
}
