/*
 * Picks rows of h_v_IF_ICMOReportList as source type 3711, either from a list or all at once.
 */
namespace DAL
{
    /// <summary>
    /// 选单：生产汇报单（生成条码），视图 h_v_IF_ICMOReportList，源单类型 3711
    /// </summary>
    public class Cls_S_IF_ICMOReportBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_ICMOReportBillList()
            : base("h_v_IF_ICMOReportList", "3711", "")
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
