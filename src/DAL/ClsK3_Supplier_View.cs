/*
 * Maps the supplier model onto view h_v_K3_Supplier through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// ERP基础资料：供应商（视图 h_v_K3_Supplier）
    /// </summary>
    public class ClsK3_Supplier_View : ClsXt_BaseView<Model.ClsK3_Supplier_Model>
    {
        public ClsK3_Supplier_View()
            : base("h_v_K3_Supplier")
        {
        }
    }
}
