/*
 * Maps the process model onto view h_v_Gy_Process through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// WMS基础资料：工序（视图 h_v_Gy_Process）
    /// </summary>
    public class ClsGy_Process_View : ClsXt_BaseView<Model.ClsGy_Process_Model>
    {
        public ClsGy_Process_View()
            : base("h_v_Gy_Process")
        {
        }
    }
}
