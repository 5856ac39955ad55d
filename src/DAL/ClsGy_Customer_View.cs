namespace DAL
{
    /// <summary>
    /// WMS基础资料：客户（调用方只创建它，不取数）
    /// </summary>
    public class ClsGy_Customer_View
    {
    }
}
