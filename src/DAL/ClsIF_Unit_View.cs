/*
 * Maps the unit model onto view h_v_IF_Unit via the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：计量单位（视图 h_v_IF_Unit）
    /// </summary>
    public class ClsIF_Unit_View : ClsXt_BaseView<Model.ClsIF_Unit_Model>
    {
        public ClsIF_Unit_View()
            : base("h_v_IF_Unit")
        {
        }
    }
}
