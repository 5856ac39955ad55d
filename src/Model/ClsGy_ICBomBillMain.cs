using System;

namespace Model
{
    /// <summary>
    /// BOM单表头（字段与表 Gy_ICBomBillMain 的列同名；审核人等见基类）
    /// </summary>
    public class ClsGy_ICBomBillMain : ClsXt_BaseBillMain
    {
    }
}
