namespace DAL
{
    /// <summary>
    /// WMS基础资料：来源（调用方只创建它，不取数）
    /// </summary>
    public class ClsGy_Source_View
    {
    }
}
