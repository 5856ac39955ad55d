/*
 * Maps the unit model onto view h_v_Gy_Unit via the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// WMS基础资料：计量单位（视图 h_v_Gy_Unit）
    /// </summary>
    public class ClsGy_Unit_View : ClsXt_BaseView<Model.ClsGy_Unit_Model>
    {
        public ClsGy_Unit_View()
            : base("h_v_Gy_Unit")
        {
        }
    }
}
