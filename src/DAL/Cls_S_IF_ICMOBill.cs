/*
 * Lists rows of h_v_IF_ICMOBillList to pick from, tagged source type 3710, with no open-row
 * filter.
 */
namespace DAL
{
    /// <summary>
    /// 选单：生产任务单（产品入库选单），视图 h_v_IF_ICMOBillList，源单类型 3710
    /// </summary>
    public class Cls_S_IF_ICMOBill : ClsXt_BaseSelect
    {
        public Cls_S_IF_ICMOBill()
            : base("h_v_IF_ICMOBillList", "3710", "")
        {
        }
    }
}
