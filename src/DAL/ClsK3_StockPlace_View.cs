/*
 * Maps the stock place model onto view h_v_K3_StockPlace through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// ERP基础资料：仓位（视图 h_v_K3_StockPlace）
    /// </summary>
    public class ClsK3_StockPlace_View : ClsXt_BaseView<Model.ClsK3_StockPlace_Model>
    {
        public ClsK3_StockPlace_View()
            : base("h_v_K3_StockPlace")
        {
        }
    }
}
