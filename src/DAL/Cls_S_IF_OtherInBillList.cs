/*
 * Lists rows of h_v_IF_OtherInList to pick from, tagged source type 1203, with no open-row filter.
 */
namespace DAL
{
    /// <summary>
    /// 选单：其他入库单（生成条码），视图 h_v_IF_OtherInList，源单类型 1203
    /// </summary>
    public class Cls_S_IF_OtherInBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_OtherInBillList()
            : base("h_v_IF_OtherInList", "1203", "")
        {
        }
    }
}
