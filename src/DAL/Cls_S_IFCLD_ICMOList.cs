/*
 * Picks rows of h_v_IFCLD_ICMOList as source type 3710, either from a list or all at once.
 */
namespace DAL
{
    /// <summary>
    /// 选单：生产订单（生成条码），视图 h_v_IFCLD_ICMOList，源单类型 3710
    /// </summary>
    public class Cls_S_IFCLD_ICMOList : ClsXt_BaseSelect
    {
        public Cls_S_IFCLD_ICMOList()
            : base("h_v_IFCLD_ICMOList", "3710", "")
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
