/*
 * Maps the property model onto view h_v_K3_Property through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// ERP基础资料：辅助属性（视图 h_v_K3_Property）
    /// </summary>
    public class ClsK3_Property_View : ClsXt_BaseView<Model.ClsK3_Property_Model>
    {
        public ClsK3_Property_View()
            : base("h_v_K3_Property")
        {
        }
    }
}
