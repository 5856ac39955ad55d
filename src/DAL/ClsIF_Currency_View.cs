/*
 * Maps the currency model onto view h_v_IF_Currency through the generic base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：币别（视图 h_v_IF_Currency）
    /// </summary>
    public class ClsIF_Currency_View : ClsXt_BaseView<Model.ClsIF_Currency_Model>
    {
        public ClsIF_Currency_View()
            : base("h_v_IF_Currency")
        {
        }
    }
}
