/*
 * Reuses the return-notice view under source type 82, and lets the caller supply the whole filter
 * through Refresh2.
 */
namespace DAL
{
    /// <summary>
    /// 选单：KD退货通知单（产品入库选单），视图 h_v_IF_SeOutStockBackBillList，源单类型 82
    /// </summary>
    public class Cls_S_K3_SeOutStockBillList : ClsXt_BaseSelect
    {
        public Cls_S_K3_SeOutStockBillList()
            : base("h_v_IF_SeOutStockBackBillList", "82", "")
        {
        }

        //条件由调用方给出
        public bool Refresh2(string sWhere)
        {
            // sWhere is appended after where 1=1, so it must begin with and; an empty string adds
            // no condition.
            return SelectBill(" where 1=1 " + sWhere, true);
        }
    }
}
