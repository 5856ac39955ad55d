/*
 * Maps the stock place model onto view h_v_IF_StockPlace through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：仓位（视图 h_v_IF_StockPlace）
    /// </summary>
    public class ClsIF_StockPlace_View : ClsXt_BaseView<Model.ClsIF_StockPlace_Model>
    {
        public ClsIF_StockPlace_View()
            : base("h_v_IF_StockPlace")
        {
        }
    }
}
