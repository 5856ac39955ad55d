using System;

namespace Model
{
    /// <summary>
    /// 收料通知单表头（字段与表 Cg_POInStockBillMain_K3 的列同名）
    /// </summary>
    public class ClsCg_POInStockBillMain_K3 : ClsXt_BaseBillMain
    {
    }
}
