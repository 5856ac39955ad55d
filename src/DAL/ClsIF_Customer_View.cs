/*
 * Maps the customer model onto view h_v_IF_Customer through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：客户（视图 h_v_IF_Customer）
    /// </summary>
    public class ClsIF_Customer_View : ClsXt_BaseView<Model.ClsIF_Customer_Model>
    {
        public ClsIF_Customer_View()
            : base("h_v_IF_Customer")
        {
        }
    }
}
