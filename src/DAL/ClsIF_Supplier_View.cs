/*
 * Maps the supplier model onto view h_v_IF_Supplier through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：供应商（视图 h_v_IF_Supplier）
    /// </summary>
    public class ClsIF_Supplier_View : ClsXt_BaseView<Model.ClsIF_Supplier_Model>
    {
        public ClsIF_Supplier_View()
            : base("h_v_IF_Supplier")
        {
        }
    }
}
