/*
 * Configures ClsXt_BaseSelect through its constructor, with an empty condition fragment.
 */
namespace DAL
{
    /// <summary>
    /// 选单：K3生产任务单（生成条码），视图 h_v_K3_ICMOList，源单类型 85
    /// </summary>
    public class Cls_S_K3_ICMOList : ClsXt_BaseSelect
    {
        public Cls_S_K3_ICMOList()
            : base("h_v_K3_ICMOList", "85", "")
        {
        }
    }
}
