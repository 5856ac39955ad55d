/*
 * Maps the department model onto view h_v_K3_Department through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// ERP基础资料：部门（视图 h_v_K3_Department）
    /// </summary>
    public class ClsK3_Department_View : ClsXt_BaseView<Model.ClsK3_Department_Model>
    {
        public ClsK3_Department_View()
            : base("h_v_K3_Department")
        {
        }
    }
}
