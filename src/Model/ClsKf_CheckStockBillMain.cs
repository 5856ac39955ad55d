/*
 * Header of a stock count bill. It adds warehouse, keeper and manager ids to the inherited header
 * fields; HSCWHID is an int while HWHID is a long.
 */
using System;

namespace Model
{
    /// <summary>
    /// 盘点单表头（字段与表 Kf_CheckStockBillMain 的列同名）
    /// </summary>
    public class ClsKf_CheckStockBillMain : ClsXt_BaseBillMain
    {
        public string HExplanation;
        public string HInnerBillNo;
        public long HKeeperID;
        public long HManagerID;
        public int HSCWHID;
        public long HSecManagerID;
        public long HWHID;
    }
}
