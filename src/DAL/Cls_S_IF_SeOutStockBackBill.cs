/*
 * Configures ClsXt_BaseSelect through its constructor only. The third argument adds the condition
 * fragment " and 未关联数量>0 ".
 */
namespace DAL
{
    /// <summary>
    /// 选单：退货通知单（销售出库选单），视图 h_v_IF_SeOutStockBackBillList，源单类型 1403
    /// </summary>
    public class Cls_S_IF_SeOutStockBackBill : ClsXt_BaseSelect
    {
        public Cls_S_IF_SeOutStockBackBill()
            : base("h_v_IF_SeOutStockBackBillList", "1403", " and 未关联数量>0 ")
        {
        }
    }
}
