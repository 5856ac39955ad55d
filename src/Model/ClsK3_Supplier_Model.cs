
namespace Model
{
    /// <summary>
    /// ERP基础资料：供应商（h_v_K3_Supplier 的一行）
    /// </summary>
    public class ClsK3_Supplier_Model
    {
        public long HItemID;  //内码
        public string HName;  //名称
    }
}
