/*
 * Configures ClsXt_BaseSelect through its constructor only, with an empty condition fragment.
 */
namespace DAL
{
    /// <summary>
    /// 选单：K3收料通知单（生成条码），视图 h_v_K3_PoinStockList，源单类型 72
    /// </summary>
    public class Cls_S_K3_PoinStockList : ClsXt_BaseSelect
    {
        public Cls_S_K3_PoinStockList()
            : base("h_v_K3_PoinStockList", "72", "")
        {
        }
    }
}
