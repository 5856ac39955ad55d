/*
 * Maps the department model onto view h_v_Gy_Department through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// WMS基础资料：部门（视图 h_v_Gy_Department）
    /// </summary>
    public class ClsGy_Department_View : ClsXt_BaseView<Model.ClsGy_Department_Model>
    {
        public ClsGy_Department_View()
            : base("h_v_Gy_Department")
        {
        }
    }
}
