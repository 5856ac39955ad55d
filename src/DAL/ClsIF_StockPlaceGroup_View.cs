/*
 * Maps the stock place group model onto view h_v_IF_StockPlaceGroup through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：仓位组（视图 h_v_IF_StockPlaceGroup）
    /// </summary>
    public class ClsIF_StockPlaceGroup_View : ClsXt_BaseView<Model.ClsIF_StockPlaceGroup_Model>
    {
        public ClsIF_StockPlaceGroup_View()
            : base("h_v_IF_StockPlaceGroup")
        {
        }
    }
}
