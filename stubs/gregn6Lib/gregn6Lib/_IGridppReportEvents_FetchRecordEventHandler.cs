// 替身：代替 Grid++Report 的 COM 报表引擎，本文件为取明细记录事件的委托。
namespace gregn6Lib
{
    /// <summary>
    /// 报表取明细记录时触发（窗体在此把表体行加入报表）
    /// </summary>
    public delegate void _IGridppReportEvents_FetchRecordEventHandler();
}
