/*
 * Lists rows of h_v_IF_MoveStockList to pick from, tagged source type 1207, with no open-row
 * filter.
 */
namespace DAL
{
    /// <summary>
    /// 选单：直接调拨单（生成条码），视图 h_v_IF_MoveStockList，源单类型 1207
    /// </summary>
    public class Cls_S_IF_MoveStockBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_MoveStockBillList()
            : base("h_v_IF_MoveStockList", "1207", "")
        {
        }
    }
}
