// Stand-in for SQL Server over SQLite: the data adapter (DbDataAdapter fills from SqlServerCommand's reader).
using System.Data.Common;

namespace SqlServer
{
    /// <summary>
    /// 数据适配器：Fill 由基类完成
    /// </summary>
    public class SqlServerDataAdapter : DbDataAdapter
    {
    }
}
