/*
 * Maps the property model onto view h_v_Gy_Property through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// WMS基础资料：辅助属性（视图 h_v_Gy_Property）
    /// </summary>
    public class ClsGy_Property_View : ClsXt_BaseView<Model.ClsGy_Property_Model>
    {
        public ClsGy_Property_View()
            : base("h_v_Gy_Property")
        {
        }
    }
}
