/*
 * Lists rows of h_v_IF_MateOutBackList to pick from, tagged source type 1244, with no open-row
 * filter.
 */
namespace DAL
{
    /// <summary>
    /// 选单：生产退料单（生成条码），视图 h_v_IF_MateOutBackList，源单类型 1244
    /// </summary>
    public class Cls_S_IF_MateOutBackBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_MateOutBackBillList()
            : base("h_v_IF_MateOutBackList", "1244", "")
        {
        }
    }
}
