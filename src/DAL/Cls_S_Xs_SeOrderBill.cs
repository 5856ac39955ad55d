/*
 * Source-bill pick list defined only by the view, type code and empty condition passed to
 * ClsXt_BaseSelect.
 */
namespace DAL
{
    /// <summary>
    /// 选单：销售订单（委外调整选单），视图 h_v_Xs_SeOrderBillList，源单类型 1401
    /// </summary>
    public class Cls_S_Xs_SeOrderBill : ClsXt_BaseSelect
    {
        public Cls_S_Xs_SeOrderBill()
            : base("h_v_Xs_SeOrderBillList", "1401", "")
        {
        }
    }
}
