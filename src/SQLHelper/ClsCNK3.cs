/*
 * Ties ClsSqlHelper to the config connection string named K3. It is read once into static fields
 * on first use of the class, and a missing entry makes that first use throw.
 */
using System.Configuration;

namespace SQLHelper
{
    /// <summary>
    /// ERP(K3)数据库（App.config 连接串 "K3"）
    /// </summary>
    public class ClsCNK3 : ClsSqlHelper
    {
        public static string sConnectionString = ConfigurationManager.ConnectionStrings["K3"].ConnectionString;
        public static string sProviderName = ConfigurationManager.ConnectionStrings["K3"].ProviderName;

        public ClsCNK3() : base(sConnectionString, sProviderName)
        {
        }
    }
}
