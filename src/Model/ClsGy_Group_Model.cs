
namespace Model
{
    /// <summary>
    /// WMS基础资料：班组（h_v_Gy_Group 的一行）
    /// </summary>
    public class ClsGy_Group_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
