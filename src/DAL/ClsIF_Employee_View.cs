/*
 * Maps the employee model onto view h_v_IF_Employee through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：职员（视图 h_v_IF_Employee）
    /// </summary>
    public class ClsIF_Employee_View : ClsXt_BaseView<Model.ClsIF_Employee_Model>
    {
        public ClsIF_Employee_View()
            : base("h_v_IF_Employee")
        {
        }
    }
}
