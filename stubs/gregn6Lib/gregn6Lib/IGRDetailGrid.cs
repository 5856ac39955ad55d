// 替身：代替 Grid++Report 的 COM 报表引擎，本文件为明细网格接口。
namespace gregn6Lib
{
    /// <summary>
    /// 报表的明细网格，经 Recordset 加入记录
    /// </summary>
    public interface IGRDetailGrid
    {
        IGRRecordset Recordset { get; }
    }
}
