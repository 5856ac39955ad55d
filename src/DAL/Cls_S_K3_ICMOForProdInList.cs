/*
 * Configures ClsXt_BaseSelect through its constructor only. The condition fragment it passes is
 * empty.
 */
namespace DAL
{
    /// <summary>
    /// 选单：K3生产任务单（委外入库选单），视图 h_v_K3_ICMOBillList_Source，源单类型 85
    /// </summary>
    public class Cls_S_K3_ICMOForProdInList : ClsXt_BaseSelect
    {
        public Cls_S_K3_ICMOForProdInList()
            : base("h_v_K3_ICMOBillList_Source", "85", "")
        {
        }
    }
}
