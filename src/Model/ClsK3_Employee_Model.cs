
namespace Model
{
    /// <summary>
    /// ERP基础资料：职员（h_v_K3_Employee 的一行）
    /// </summary>
    public class ClsK3_Employee_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
