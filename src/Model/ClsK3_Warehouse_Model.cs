
/*
 * Plain id, name and code holder for one warehouse row.
 */
namespace Model
{
    /// <summary>
    /// ERP基础资料：仓库（h_v_K3_Warehouse 的一行）
    /// </summary>
    public class ClsK3_Warehouse_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
        public string HNumber;  //代码
    }
}
