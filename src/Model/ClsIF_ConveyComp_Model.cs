
namespace Model
{
    /// <summary>
    /// 接口基础资料：运输公司（h_v_IF_ConveyComp 的一行）
    /// </summary>
    public class ClsIF_ConveyComp_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
