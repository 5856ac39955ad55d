/*
 * Picks rows of h_v_IF_POOrderBillList as source type 1102, normally only those with 未关联数量 above
 * zero.
 */
namespace DAL
{
    /// <summary>
    /// 选单：采购订单（采购入库选单），视图 h_v_IF_POOrderBillList，源单类型 1102
    /// </summary>
    public class Cls_S_IF_POOrderBill : ClsXt_BaseSelect
    {
        public Cls_S_IF_POOrderBill()
            : base("h_v_IF_POOrderBillList", "1102", " and 未关联数量>0 ")
        {
        }

        //红字：已关联过的行
        public bool Refresh2(string sWhere)
        {
            // Swaps the open filter for 关联数量>0, so only rows already linked at least once are
            // offered.
            return SelectBill(" where 1=1 and 关联数量>0 " + sWhere, true);
        }
    }
}
