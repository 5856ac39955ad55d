/*
 * Holds the outbound-request header. It uses the same field set as the inbound-request header,
 * built on ClsXt_BaseBillMain.
 */
using System;

namespace Model
{
    /// <summary>
    /// 出库申请单表头（字段与表 Kf_StockOutRequestBillMain 的列同名）
    /// </summary>
    public class ClsKf_StockOutRequestBillMain : ClsXt_BaseBillMain
    {
        public long HDeptID;
        public long HEmpID;
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        /// <summary>
        /// HMangerID keeps this spelling, unlike HManagerID on other headers.
        /// </summary>
        public long HMangerID;
        public long HSecManagerID;
        public long HSupID;
        public long HWHID;
    }
}
