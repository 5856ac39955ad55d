/*
 * Maps the customer model onto view h_v_Gy_Customer through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// WMS基础资料：客户（视图 h_v_Gy_Customer）
    /// </summary>
    public class ClsGy_Customer_View : ClsXt_BaseView<Model.ClsGy_Customer_Model>
    {
        public ClsGy_Customer_View()
            : base("h_v_Gy_Customer")
        {
        }
    }
}
