
/*
 * Plain id, name and code holder for one warehouse row.
 */
namespace Model
{
    /// <summary>
    /// WMS基础资料：仓库（h_v_Gy_Warehouse 的一行）
    /// </summary>
    public class ClsGy_Warehouse_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
        public string HNumber;  //代码
    }
}
