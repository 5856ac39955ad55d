
namespace Model
{
    /// <summary>
    /// 接口基础资料：销售方式（h_v_IF_SellStyle 的一行）
    /// </summary>
    public class ClsIF_SellStyle_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
