/*
 * Maps the department model onto view h_v_IF_Department through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：部门（视图 h_v_IF_Department）
    /// </summary>
    public class ClsIF_Department_View : ClsXt_BaseView<Model.ClsIF_Department_Model>
    {
        public ClsIF_Department_View()
            : base("h_v_IF_Department")
        {
        }
    }
}
