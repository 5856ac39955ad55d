
/*
 * Holds only an organization's id and code, with no name field.
 */
namespace Model
{
    /// <summary>
    /// WMS基础资料：组织（h_v_Gy_ORGANIZATIONS 的一行）
    /// </summary>
    public class ClsGy_ORGANIZATIONS_Model
    {
        public long HItemID;  //内码
        public string HNumber;  //代码
    }
}
