
namespace Model
{
    /// <summary>
    /// 接口基础资料：供应商（h_v_IF_Supplier 的一行）
    /// </summary>
    public class ClsIF_Supplier_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
