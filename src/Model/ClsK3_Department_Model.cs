
namespace Model
{
    /// <summary>
    /// ERP基础资料：部门（h_v_K3_Department 的一行）
    /// </summary>
    public class ClsK3_Department_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
