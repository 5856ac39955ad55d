
namespace Model
{
    /// <summary>
    /// ERP基础资料：客户（h_v_K3_Customer 的一行）
    /// </summary>
    public class ClsK3_Customer_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
