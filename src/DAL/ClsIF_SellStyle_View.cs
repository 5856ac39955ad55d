/*
 * Maps the sell style model onto view h_v_IF_SellStyle through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：销售方式（视图 h_v_IF_SellStyle）
    /// </summary>
    public class ClsIF_SellStyle_View : ClsXt_BaseView<Model.ClsIF_SellStyle_Model>
    {
        public ClsIF_SellStyle_View()
            : base("h_v_IF_SellStyle")
        {
        }
    }
}
