
namespace Model
{
    /// <summary>
    /// 接口基础资料：币别（h_v_IF_Currency 的一行）
    /// </summary>
    public class ClsIF_Currency_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
