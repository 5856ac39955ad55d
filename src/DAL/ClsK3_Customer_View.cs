/*
 * Maps the customer model onto view h_v_K3_Customer through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// ERP基础资料：客户（视图 h_v_K3_Customer）
    /// </summary>
    public class ClsK3_Customer_View : ClsXt_BaseView<Model.ClsK3_Customer_Model>
    {
        public ClsK3_Customer_View()
            : base("h_v_K3_Customer")
        {
        }
    }
}
