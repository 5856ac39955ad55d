/*
 * Picks rows of h_v_IF_SeOrderBillList as source type 1401, normally only those with 未关联数量 above
 * zero.
 */
namespace DAL
{
    /// <summary>
    /// 选单：销售订单（销售出库选单），视图 h_v_IF_SeOrderBillList，源单类型 1401
    /// </summary>
    public class Cls_S_IF_SeOrderBill : ClsXt_BaseSelect
    {
        public Cls_S_IF_SeOrderBill()
            : base("h_v_IF_SeOrderBillList", "1401", " and 未关联数量>0 ")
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
