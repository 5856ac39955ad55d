/*
 * Maps the stock place model onto view h_v_Gy_StockPlace through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// WMS基础资料：仓位（视图 h_v_Gy_StockPlace）
    /// </summary>
    public class ClsGy_StockPlace_View : ClsXt_BaseView<Model.ClsGy_StockPlace_Model>
    {
        public ClsGy_StockPlace_View()
            : base("h_v_Gy_StockPlace")
        {
        }
    }
}
