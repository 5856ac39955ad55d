/*
 * Configures ClsXt_BaseSelect through its constructor only. It passes an empty condition fragment,
 * so no extra clause is added here.
 */
namespace DAL
{
    /// <summary>
    /// 选单：退货通知单（生成条码），视图 h_v_IF_SeOutStockBackList，源单类型 1403
    /// </summary>
    public class Cls_S_IF_SeOutStockBackBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_SeOutStockBackBillList()
            : base("h_v_IF_SeOutStockBackList", "1403", "")
        {
        }
    }
}
