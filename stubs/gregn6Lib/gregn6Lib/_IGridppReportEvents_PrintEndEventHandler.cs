// 替身：代替 Grid++Report 的 COM 报表引擎，本文件为打印结束事件的委托。
namespace gregn6Lib
{
    /// <summary>
    /// 打印（预览）结束后触发（窗体在此回写打印次数）
    /// </summary>
    public delegate void _IGridppReportEvents_PrintEndEventHandler();
}
