/*
 * Maps the material model onto view h_v_IF_Material. Its stock lookups read view
 * h_v_IF_ICInventoryList, and RefreshViewForBig forwards to RefreshView with the same filter,
 * unchanged.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：物料（视图 h_v_IF_Material）
    /// </summary>
    public class ClsIF_Material_View : ClsXt_BaseView<Model.ClsIF_Material_Model>
    {
        public ClsIF_Material_View()
            : base("h_v_IF_Material")
        {
        }

        //即时库存（接口）
        public bool GetStockQty(long HMaterID, ref string sStockQty)
        {
            return GetStockQty("h_v_IF_ICInventoryList", HMaterID, ref sStockQty);
        }

        //物料多时用：与 RefreshView(sWhere) 相同
        public bool RefreshViewForBig(string sWhere)
        {
            return RefreshView(sWhere);
        }
    }
}
