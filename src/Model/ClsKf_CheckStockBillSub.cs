/*
 * One detail line of a stock count bill, holding material, property, units, warehouse, quantities
 * and value. It has no header id field, so the link to its header is kept outside this class.
 */
using System;

namespace Model
{
    /// <summary>
    /// 盘点单表体（字段与表 Kf_CheckStockBillSub 的列同名）
    /// </summary>
    public class ClsKf_CheckStockBillSub
    {
        public int HEntryID;
        public long HMaterID;
        public double HMoney;
        public double HPrice;
        public long HPropertyID;
        public double HQty;
        public double HQtyMust;
        public string HRemark;
        public int HSCWHID;
        public long HSecUnitID;
        public double HSecUnitRate;
        public long HUnitID;
        public long HWHID;
    }
}
