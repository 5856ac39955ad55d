/*
 * Maps the material model onto view h_v_K3_Material through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// ERP基础资料：物料（视图 h_v_K3_Material）
    /// </summary>
    public class ClsK3_Material_View : ClsXt_BaseView<Model.ClsK3_Material_Model>
    {
        public ClsK3_Material_View()
            : base("h_v_K3_Material")
        {
        }
    }
}
