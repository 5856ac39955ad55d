// 替身：代替 Grid++Report 的 COM 报表引擎，本文件为明细记录集接口。
namespace gregn6Lib
{
    /// <summary>
    /// 明细记录集：Append 开始一条新记录，给字段赋值后 Post 提交
    /// </summary>
    public interface IGRRecordset
    {
        void Append();
        void Post();
    }
}
