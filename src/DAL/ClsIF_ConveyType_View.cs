/*
 * Maps the transport type model onto view h_v_IF_ConveyType via the base view.
 */
namespace DAL
{
    /// <summary>
    /// 接口基础资料：运输方式（视图 h_v_IF_ConveyType）
    /// </summary>
    public class ClsIF_ConveyType_View : ClsXt_BaseView<Model.ClsIF_ConveyType_Model>
    {
        public ClsIF_ConveyType_View()
            : base("h_v_IF_ConveyType")
        {
        }
    }
}
