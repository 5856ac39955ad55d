/*
 * Lists rows of h_v_IF_POStockInList to pick from, tagged source type 1201, with no open-row
 * filter.
 */
namespace DAL
{
    /// <summary>
    /// 选单：采购入库单（生成条码），视图 h_v_IF_POStockInList，源单类型 1201
    /// </summary>
    public class Cls_S_IF_POStockInBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_POStockInBillList()
            : base("h_v_IF_POStockInList", "1201", "")
        {
        }
    }
}
