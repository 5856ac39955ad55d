using System;

namespace Model
{
    /// <summary>
    /// 下架通知单表头（字段与表 Xs_SeDownStockBillMain 的列同名；审核、关闭、作废等见基类）
    /// </summary>
    public class ClsXs_SeDownStockBillMain : ClsXt_BaseBillMain
    {
    }
}
