/*
 * Source-bill pick list whose only behaviour is the view, type code and empty condition given to
 * ClsXt_BaseSelect.
 */
namespace DAL
{
    /// <summary>
    /// 选单：工序汇报单（工序委外发出选单），视图 h_v_Sc_ProcessReportList_Source，源单类型 3714
    /// </summary>
    public class Cls_S_Sc_ProcessReport : ClsXt_BaseSelect
    {
        public Cls_S_Sc_ProcessReport()
            : base("h_v_Sc_ProcessReportList_Source", "3714", "")
        {
        }
    }
}
