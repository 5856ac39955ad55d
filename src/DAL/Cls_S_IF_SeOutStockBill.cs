/*
 * Configures ClsXt_BaseSelect through its constructor only. The third argument adds the condition
 * fragment " and 未关联数量>0 ".
 */
namespace DAL
{
    /// <summary>
    /// 选单：发货通知单（销售出库选单），视图 h_v_IF_SeOutStockBillList，源单类型 1402
    /// </summary>
    public class Cls_S_IF_SeOutStockBill : ClsXt_BaseSelect
    {
        public Cls_S_IF_SeOutStockBill()
            : base("h_v_IF_SeOutStockBillList", "1402", " and 未关联数量>0 ")
        {
        }
    }
}
