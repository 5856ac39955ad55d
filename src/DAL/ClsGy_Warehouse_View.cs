/*
 * Maps the warehouse model onto view h_v_Gy_Warehouse through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// WMS基础资料：仓库（视图 h_v_Gy_Warehouse）
    /// </summary>
    public class ClsGy_Warehouse_View : ClsXt_BaseView<Model.ClsGy_Warehouse_Model>
    {
        public ClsGy_Warehouse_View()
            : base("h_v_Gy_Warehouse")
        {
        }
    }
}
