
namespace Model
{
    /// <summary>
    /// 接口基础资料：部门（h_v_IF_Department 的一行）
    /// </summary>
    public class ClsIF_Department_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
