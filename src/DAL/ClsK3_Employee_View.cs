/*
 * Maps the employee model onto view h_v_K3_Employee through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// ERP基础资料：职员（视图 h_v_K3_Employee）
    /// </summary>
    public class ClsK3_Employee_View : ClsXt_BaseView<Model.ClsK3_Employee_Model>
    {
        public ClsK3_Employee_View()
            : base("h_v_K3_Employee")
        {
        }
    }
}
