/*
 * Source-bill pick list, set up only through the arguments it hands to ClsXt_BaseSelect.
 */
namespace DAL
{
    /// <summary>
    /// 选单：委外工序出库单（工序委外接收选单），视图 h_v_Kf_EntrustProcOutBillList_Source，源单类型 1233
    /// </summary>
    public class Cls_S_Kf_EntrustProcOutBill : ClsXt_BaseSelect
    {
        /// <summary>
        /// The other selectors here pass an empty condition; this one passes a fragment requiring
        /// 应收数量 above zero.
        /// </summary>
        public Cls_S_Kf_EntrustProcOutBill()
            : base("h_v_Kf_EntrustProcOutBillList_Source", "1233", " and 应收数量>0 ")
        {
        }
    }
}
