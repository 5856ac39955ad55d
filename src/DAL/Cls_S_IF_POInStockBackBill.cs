/*
 * Lists only rows of h_v_IF_POInStockBackBillList with 未关联数量 above zero, tagged source type 1105.
 */
namespace DAL
{
    /// <summary>
    /// 选单：退料通知单（采购入库选单），视图 h_v_IF_POInStockBackBillList，源单类型 1105
    /// </summary>
    public class Cls_S_IF_POInStockBackBill : ClsXt_BaseSelect
    {
        public Cls_S_IF_POInStockBackBill()
            : base("h_v_IF_POInStockBackBillList", "1105", " and 未关联数量>0 ")
        {
        }
    }
}
