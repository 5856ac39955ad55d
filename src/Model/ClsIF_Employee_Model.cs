
namespace Model
{
    /// <summary>
    /// 接口基础资料：职员（h_v_IF_Employee 的一行）
    /// </summary>
    public class ClsIF_Employee_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
