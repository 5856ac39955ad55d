/*
 * Source-bill pick list set up purely by the view, type code and empty condition handed to
 * ClsXt_BaseSelect.
 */
namespace DAL
{
    /// <summary>
    /// 选单：发货通知单（委外调整选单），视图 h_v_Xs_SeOutStockBillList，源单类型 1402
    /// </summary>
    public class Cls_S_Xs_SeOutStockBill : ClsXt_BaseSelect
    {
        public Cls_S_Xs_SeOutStockBill()
            : base("h_v_Xs_SeOutStockBillList", "1402", "")
        {
        }
    }
}
