// 替身：代替 Grid++Report 的 COM 报表引擎，本文件为报表字段（只存文本值）。
namespace gregn6Lib
{
    /// <summary>
    /// 报表字段：名称与当前记录中的值（未赋值为 null）
    /// </summary>
    internal class GRField : IGRField
    {
        public string Name;
        public string Value;

        public string AsString
        {
            get { return Value == null ? "" : Value; }
            set { Value = value; }
        }
    }
}
