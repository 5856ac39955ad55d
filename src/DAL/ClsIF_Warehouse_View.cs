/*
 * Maps the warehouse model onto view h_v_IF_Warehouse through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：仓库（视图 h_v_IF_Warehouse）
    /// </summary>
    public class ClsIF_Warehouse_View : ClsXt_BaseView<Model.ClsIF_Warehouse_Model>
    {
        public ClsIF_Warehouse_View()
            : base("h_v_IF_Warehouse")
        {
        }
    }
}
