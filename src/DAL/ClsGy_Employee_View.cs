/*
 * Maps the employee model onto view h_v_Gy_Employee through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// WMS基础资料：职员（视图 h_v_Gy_Employee）
    /// </summary>
    public class ClsGy_Employee_View : ClsXt_BaseView<Model.ClsGy_Employee_Model>
    {
        public ClsGy_Employee_View()
            : base("h_v_Gy_Employee")
        {
        }
    }
}
