/*
 * Source-bill pick list, set up entirely by the view, type code and empty condition it passes to
 * ClsXt_BaseSelect.
 */
namespace DAL
{
    /// <summary>
    /// 选单：蓝字销售出库单（委外调整选单），视图 h_v_Kf_EntrustCheckStockBillList，源单类型 1205
    /// </summary>
    public class Cls_S_Kf_EntrustCheckStockBill : ClsXt_BaseSelect
    {
        public Cls_S_Kf_EntrustCheckStockBill()
            : base("h_v_Kf_EntrustCheckStockBillList", "1205", "")
        {
        }
    }
}
