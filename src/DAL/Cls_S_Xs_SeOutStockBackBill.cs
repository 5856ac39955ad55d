/*
 * Source-bill pick list whose behaviour comes from the view, type code and empty condition given
 * to ClsXt_BaseSelect.
 */
namespace DAL
{
    /// <summary>
    /// 选单：退货通知单（委外调整选单），视图 h_v_Xs_SeOutStockBackBillList，源单类型 1403
    /// </summary>
    public class Cls_S_Xs_SeOutStockBackBill : ClsXt_BaseSelect
    {
        public Cls_S_Xs_SeOutStockBackBill()
            : base("h_v_Xs_SeOutStockBackBillList", "1403", "")
        {
        }
    }
}
