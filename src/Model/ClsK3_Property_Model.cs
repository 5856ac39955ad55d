
/*
 * Plain id, name and code holder for one auxiliary property row.
 */
namespace Model
{
    /// <summary>
    /// ERP基础资料：辅助属性（h_v_K3_Property 的一行）
    /// </summary>
    public class ClsK3_Property_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
        public string HNumber;  //代码
    }
}
