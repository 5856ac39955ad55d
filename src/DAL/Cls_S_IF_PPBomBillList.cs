/*
 * Picks rows of h_v_IF_PPBomBillList as source type 3719, normally only those with 未关联数量 above
 * zero.
 */
namespace DAL
{
    /// <summary>
    /// 选单：生产投料单（生产领料选单），视图 h_v_IF_PPBomBillList，源单类型 3719
    /// </summary>
    public class Cls_S_IF_PPBomBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_PPBomBillList()
            : base("h_v_IF_PPBomBillList", "3719", " and 未关联数量>0 ")
        {
        }

        //红字：全部行
        public bool Refresh2(string sWhere)
        {
            // Leaves out the open filter entirely, so fully linked rows are offered as well.
            return SelectBill(" where 1=1 " + sWhere, true);
        }
    }
}
