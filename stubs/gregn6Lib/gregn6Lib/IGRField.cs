// 替身：代替 Grid++Report 的 COM 报表引擎，本文件为报表字段接口。
namespace gregn6Lib
{
    /// <summary>
    /// 报表字段：按字段名取得，以文本读写当前记录中的值
    /// </summary>
    public interface IGRField
    {
        string AsString { get; set; }
    }
}
