// 替身：代替 Grid++Report 的 COM 报表引擎，本文件为报表接口。
namespace gregn6Lib
{
    /// <summary>
    /// 报表接口（窗体只把报表对象转成此接口传给 BLL.Utility）
    /// </summary>
    public interface IGridppReport
    {
    }
}
