namespace Pub_Class
{
    /// <summary>
    /// 表格公用定义
    /// </summary>
    public class ClsPub_Gird
    {
        //表格快捷键（键值）：F7 选基础资料，F6 选源单
        public enum Enum_GridKey
        {
            GridF7 = 118,
            SF6 = 117
        }
    }
}
