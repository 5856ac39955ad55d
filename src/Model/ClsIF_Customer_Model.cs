
/*
 * Holds one customer row with its contact details; unlike the other lookup rows, it has no code
 * field.
 */
namespace Model
{
    /// <summary>
    /// 接口基础资料：客户（h_v_IF_Customer 的一行）
    /// </summary>
    public class ClsIF_Customer_Model
    {
        public string HAddress;  //地址
        public long HItemID;  //内码
        public string HLinkMan;  //联系人
        public string HLinkPhone;  //联系电话
        public string HName;  //名称
    }
}
