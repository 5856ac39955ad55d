/*
 * Source-bill pick list configured solely by the view, type code and empty condition passed to
 * ClsXt_BaseSelect.
 */
namespace DAL
{
    /// <summary>
    /// 选单：委外订单（委外发出选单），视图 h_v_WW_EntrustOrderBill_Source，源单类型 1601
    /// </summary>
    public class Cls_S_WW_EntrustOrderBill : ClsXt_BaseSelect
    {
        public Cls_S_WW_EntrustOrderBill()
            : base("h_v_WW_EntrustOrderBill_Source", "1601", "")
        {
        }
    }
}
