/*
 * Picks rows of h_v_IF_POInStockList as source type 1103, either from a list or all at once.
 */
namespace DAL
{
    /// <summary>
    /// 选单：收料通知单（生成条码），视图 h_v_IF_POInStockList，源单类型 1103
    /// </summary>
    public class Cls_S_IF_POInStockBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_POInStockBillList()
            : base("h_v_IF_POInStockList", "1103", "")
        {
        }

        //按单据号取全部行，不弹列表；sWhere 为完整的 where 子句
        public bool RefreshBySourceBillNo(object sWhere)
        {
            // The caller passes the whole clause, including "where"; no base filter is added.
            return SelectBill(Pub_Class.ClsPub.isStrNull(sWhere), false);
        }
    }
}
