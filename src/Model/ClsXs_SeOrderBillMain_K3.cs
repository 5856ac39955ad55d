/*
 * Holds the sales-order header sent to the ERP. It does not inherit ClsXt_BaseBillMain, so it
 * carries its own HBillNo and HDate.
 */
using System;

namespace Model
{
    /// <summary>
    /// 销售订单表头（ERP，写入 SEOrder）
    /// </summary>
    public class ClsXs_SeOrderBillMain_K3
    {
        public string HBillNo;      //单据号
        public DateTime HDate;      //日期
        public long HCusID;         //客户
        /// <summary>
        /// Currency, manager, department, employee and settlement IDs are int, while HCusID is
        /// long.
        /// </summary>
        public int HCurID;          //币别
        public string HAddress;     //送货地址
        public int HMangerID;       //主管
        public int HDeptID;         //部门
        public int HEmpID;          //业务员
        public int HSSID;           //结算方式
        /// <summary>
        /// HExRate is int, so it holds whole rates only.
        /// </summary>
        public int HExRate;         //汇率
        public string HExplanation; //摘要
    }
}
