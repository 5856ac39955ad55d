/*
 * Maps the warehouse model onto view h_v_K3_Warehouse through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// ERP基础资料：仓库（视图 h_v_K3_Warehouse）
    /// </summary>
    public class ClsK3_Warehouse_View : ClsXt_BaseView<Model.ClsK3_Warehouse_Model>
    {
        public ClsK3_Warehouse_View()
            : base("h_v_K3_Warehouse")
        {
        }
    }
}
