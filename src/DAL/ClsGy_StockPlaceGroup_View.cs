/*
 * Maps the stock place group model onto view h_v_Gy_StockPlaceGroup through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// WMS基础资料：仓位组（视图 h_v_Gy_StockPlaceGroup）
    /// </summary>
    public class ClsGy_StockPlaceGroup_View : ClsXt_BaseView<Model.ClsGy_StockPlaceGroup_Model>
    {
        public ClsGy_StockPlaceGroup_View()
            : base("h_v_Gy_StockPlaceGroup")
        {
        }
    }
}
