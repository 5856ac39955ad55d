/*
 * Maps the organization model onto view h_v_Gy_ORGANIZATIONS. It adds a lookup by name through the
 * base GetInfo filter and a list of every organization's id, number and name sorted by HNumber.
 */
using System.Data;

namespace DAL
{
    /// <summary>
    /// WMS基础资料：组织（视图 h_v_Gy_ORGANIZATIONS）
    /// </summary>
    public class ClsGy_ORGANIZATIONS_View : ClsXt_BaseView<Model.ClsGy_ORGANIZATIONS_Model>
    {
        public ClsGy_ORGANIZATIONS_View()
            : base("h_v_Gy_ORGANIZATIONS")
        {
        }

        //按名称取
        public bool GetInfoByName(string HName)
        {
            // The name is bound as parameter @p0 instead of being joined into the filter text.
            return GetInfo("HName=@p0", HName);
        }

        //全部组织（HItemID、HNumber、HName），失败返回 null
        public DataSet GetList()
        {
            return new SQLHelper.ClsCN().RunProcReturn("select HItemID,HNumber,HName from " + MvarViewName + " order by HNumber", MvarViewName);
        }
    }
}
