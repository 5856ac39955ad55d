/*
 * Maps the transport company model onto view h_v_IF_ConveyComp via the base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：运输公司（视图 h_v_IF_ConveyComp）
    /// </summary>
    public class ClsIF_ConveyComp_View : ClsXt_BaseView<Model.ClsIF_ConveyComp_Model>
    {
        public ClsIF_ConveyComp_View()
            : base("h_v_IF_ConveyComp")
        {
        }
    }
}
