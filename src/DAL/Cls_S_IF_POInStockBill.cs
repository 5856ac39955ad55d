/*
 * Lists only rows of h_v_IF_POInStockBillList with 未关联数量 above zero, tagged source type 1103.
 */
namespace DAL
{
    /// <summary>
    /// 选单：收料通知单（采购入库选单），视图 h_v_IF_POInStockBillList，源单类型 1103
    /// </summary>
    public class Cls_S_IF_POInStockBill : ClsXt_BaseSelect
    {
        public Cls_S_IF_POInStockBill()
            : base("h_v_IF_POInStockBillList", "1103", " and 未关联数量>0 ")
        {
        }
    }
}
