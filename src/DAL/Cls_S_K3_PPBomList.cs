/*
 * Configures ClsXt_BaseSelect through its constructor only, with an empty condition fragment.
 */
namespace DAL
{
    /// <summary>
    /// 选单：K3生产投料单（领料选单），视图 h_v_K3_PPBomList，源单类型 88
    /// </summary>
    public class Cls_S_K3_PPBomList : ClsXt_BaseSelect
    {
        public Cls_S_K3_PPBomList()
            : base("h_v_K3_PPBomList", "88", "")
        {
        }
    }
}
