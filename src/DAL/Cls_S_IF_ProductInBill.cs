/*
 * Lists rows of h_v_IF_ProductInBillList to pick from, tagged source type 1202, with no open-row
 * filter.
 */
namespace DAL
{
    /// <summary>
    /// 选单：产品入库单（调拨选单），视图 h_v_IF_ProductInBillList，源单类型 1202
    /// </summary>
    public class Cls_S_IF_ProductInBill : ClsXt_BaseSelect
    {
        public Cls_S_IF_ProductInBill()
            : base("h_v_IF_ProductInBillList", "1202", "")
        {
        }
    }
}
