/*
 * Lists rows of h_v_IF_ChangeBoxList to pick from, tagged source type 1240, with no open-row
 * filter.
 */
namespace DAL
{
    /// <summary>
    /// 选单：倒箱单（生成条码），视图 h_v_IF_ChangeBoxList，源单类型 1240
    /// </summary>
    public class Cls_S_IF_ChangeBoxBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_ChangeBoxBillList()
            : base("h_v_IF_ChangeBoxList", "1240", "")
        {
        }
    }
}
