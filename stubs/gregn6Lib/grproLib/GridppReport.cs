// 替身：代替 Grid++Report 的旧版 COM 报表引擎（grproLib），与 gregn6Lib 的替身做法相同。
namespace grproLib
{
    /// <summary>
    /// 旧版报表对象：成员与 gregn6Lib.GridppReport 相同
    /// </summary>
    public class GridppReport : gregn6Lib.GridppReport
    {
    }
}
