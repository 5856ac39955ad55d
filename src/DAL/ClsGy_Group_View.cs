/*
 * Maps the team model onto view h_v_Gy_Group via the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// WMS基础资料：班组（视图 h_v_Gy_Group）
    /// </summary>
    public class ClsGy_Group_View : ClsXt_BaseView<Model.ClsGy_Group_Model>
    {
        public ClsGy_Group_View()
            : base("h_v_Gy_Group")
        {
        }
    }
}
