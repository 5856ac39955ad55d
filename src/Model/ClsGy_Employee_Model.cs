
namespace Model
{
    /// <summary>
    /// WMS基础资料：职员（h_v_Gy_Employee 的一行）
    /// </summary>
    public class ClsGy_Employee_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
