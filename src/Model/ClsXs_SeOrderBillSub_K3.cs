/*
 * Holds one sales-order line for the ERP. Each line has its own delivery HDate and a source link.
 */
using System;

namespace Model
{
    /// <summary>
    /// 销售订单表体（ERP，写入 SEOrderEntry）
    /// </summary>
    public class ClsXs_SeOrderBillSub_K3
    {
        public int HEntryID;            //行号
        public long HMaterID;           //物料
        public long HUnitID;            //计量单位
        /// <summary>
        /// HQty alone among the amount fields is a double.
        /// </summary>
        public double HQty;             //数量
        /// <summary>
        /// Price, tax, money and HlineTotal fields are int, so they take whole values only. For
        /// example, 12.5 cannot be held.
        /// </summary>
        public int HPrice;              //单价
        public int HTaxPrice;           //含税单价
        public int HMoney;              //金额
        public int HTaxRate;            //税率
        public int HTaxMoney;           //税额
        public int HlineTotal;          //价税合计
        public DateTime HDate;          //交货日期
        public string HRemark;          //备注
        public string HSourceBillNo;    //源单单号
        public string HSourceBillType;  //源单类型
        public long HSourceInterID;     //源单主内码
        public long HSourceEntryID;     //源单子内码
    }
}
