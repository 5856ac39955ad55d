
namespace Model
{
    /// <summary>
    /// 接口基础资料：运输方式（h_v_IF_ConveyType 的一行）
    /// </summary>
    public class ClsIF_ConveyType_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
