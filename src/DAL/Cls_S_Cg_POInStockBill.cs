/*
 * Lists rows of h_v_Cg_POInStockBillList to pick from, tagged source type 1103, with no open-row
 * filter.
 */
namespace DAL
{
    /// <summary>
    /// 选单：收料通知单（委外加工入库选单），视图 h_v_Cg_POInStockBillList，源单类型 1103
    /// </summary>
    public class Cls_S_Cg_POInStockBill : ClsXt_BaseSelect
    {
        public Cls_S_Cg_POInStockBill()
            : base("h_v_Cg_POInStockBillList", "1103", "")
        {
        }
    }
}
