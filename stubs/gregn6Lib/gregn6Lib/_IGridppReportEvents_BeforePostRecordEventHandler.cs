// 替身：代替 Grid++Report 的 COM 报表引擎，本文件为记录提交前事件的委托。
namespace gregn6Lib
{
    /// <summary>
    /// 每条记录提交前触发（窗体在此给表头字段赋值）
    /// </summary>
    public delegate void _IGridppReportEvents_BeforePostRecordEventHandler();
}
