/*
 * Ties ClsSqlHelper to the config connection string named WMS. It is read once into static fields
 * on first use of the class, and a missing entry makes that first use throw.
 */
using System.Configuration;

namespace SQLHelper
{
    /// <summary>
    /// WMS数据库（App.config 连接串 "WMS"）
    /// </summary>
    public class ClsCN : ClsSqlHelper
    {
        public static string sConnectionString = ConfigurationManager.ConnectionStrings["WMS"].ConnectionString;
        public static string sProviderName = ConfigurationManager.ConnectionStrings["WMS"].ProviderName;

        public ClsCN() : base(sConnectionString, sProviderName)
        {
        }
    }
}
