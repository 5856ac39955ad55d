/*
 * Lists rows of h_v_IF_PackageDismantleList to pick from, tagged source type 1255, with no
 * open-row filter.
 */
namespace DAL
{
    /// <summary>
    /// 选单：组装拆卸单（生成条码），视图 h_v_IF_PackageDismantleList，源单类型 1255
    /// </summary>
    public class Cls_S_IF_PackageDismantleBillList : ClsXt_BaseSelect
    {
        public Cls_S_IF_PackageDismantleBillList()
            : base("h_v_IF_PackageDismantleList", "1255", "")
        {
        }
    }
}
