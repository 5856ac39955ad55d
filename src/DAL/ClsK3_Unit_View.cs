/*
 * Maps the unit model onto view h_v_K3_Unit via the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// ERP基础资料：计量单位（视图 h_v_K3_Unit）
    /// </summary>
    public class ClsK3_Unit_View : ClsXt_BaseView<Model.ClsK3_Unit_Model>
    {
        public ClsK3_Unit_View()
            : base("h_v_K3_Unit")
        {
        }
    }
}
