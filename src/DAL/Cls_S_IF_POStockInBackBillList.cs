/*
 * Lists rows of h_v_IF_POStockInBackList to pick from, tagged source type 1239, with no open-row
 * filter.
 */
namespace DAL
{
    /// <summary>
    /// 选单：采购退料单（生成条码），视图 h_v_IF_POStockInBackList，源单类型 1239
    /// </summary>
    public class Cls_S_IF_POStockInBackBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_POStockInBackBillList()
            : base("h_v_IF_POStockInBackList", "1239", "")
        {
        }
    }
}
