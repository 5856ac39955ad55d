/*
 * Maps the property model onto view h_v_IF_Property through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：辅助属性（视图 h_v_IF_Property）
    /// </summary>
    public class ClsIF_Property_View : ClsXt_BaseView<Model.ClsIF_Property_Model>
    {
        public ClsIF_Property_View()
            : base("h_v_IF_Property")
        {
        }
    }
}
