// Stand-in for SQL Server over SQLite: the provider factory that App.config registers (invariant "WarM.SqlServer").
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// 数据库替身的提供程序工厂：连接、命令、参数、数据适配器
    /// </summary>
    public sealed class SqlServerFactory : DbProviderFactory
    {
        public static readonly SqlServerFactory Instance = new SqlServerFactory();

        public override DbConnection CreateConnection() { return new SqlServerConnection(); }
        public override DbCommand CreateCommand() { return new SqlServerCommand(); }
        public override DbParameter CreateParameter() { return new SqliteParameter(); }
        public override DbDataAdapter CreateDataAdapter() { return new SqlServerDataAdapter(); }
    }
}
