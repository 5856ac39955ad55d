// Stand-in for SQL Server over SQLite: a command runs its T-SQL batch through TSqlBatch.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// 命令：CommandText 是一批T-SQL，参数 @名称 按值绑定，结果是最后一个select
    /// </summary>
    public class SqlServerCommand : DbCommand
    {
        readonly SqliteCommand oParaHolder = new SqliteCommand();   //只用来存放参数

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        //SQLite的事务在连接上，命令不用另外记
        protected override DbTransaction DbTransaction { get; set; }
        protected override DbParameterCollection DbParameterCollection { get { return oParaHolder.Parameters; } }

        /// <summary>
        /// Cancel and Prepare do nothing in this stub, whereas SqlClient tries to cancel a running
        /// command.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new SqliteParameter(); }

        TSqlBatch Run()
        {
            Dictionary<string, object> oVars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (DbParameter oPara in oParaHolder.Parameters)
            {
                oVars[oPara.ParameterName.StartsWith("@") ? oPara.ParameterName : "@" + oPara.ParameterName] = oPara.Value;
            }
            TSqlBatch oBatch = new TSqlBatch(((SqlServerConnection)DbConnection).Inner, CommandText, oVars);
            oBatch.Run();
            return oBatch;
        }

        public override int ExecuteNonQuery()
        {
            return Run().RecordsAffected;
        }

        public override object ExecuteScalar()
        {
            DataTable oTable = Run().Result;
            return oTable == null || oTable.Rows.Count == 0 ? null : oTable.Rows[0][0];
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            // behavior is ignored in this stub, unlike SqlClient, which honours flags such as
            // CloseConnection.
            return (Run().Result ?? new DataTable()).CreateDataReader();
        }
    }
}
