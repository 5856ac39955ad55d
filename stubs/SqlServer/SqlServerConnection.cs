// Stand-in for SQL Server over SQLite: a connection to a database file, made from its scripts when the file is missing.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// 连接：连接串 "Data Source=文件;Scripts=脚本目录"（相对路径以exe所在目录为准）。
    /// 数据库文件不存在时新建，并按文件名顺序执行脚本目录里的 *.sql（"go" 行分隔语句）
    /// </summary>
    public class SqlServerConnection : DbConnection
    {
        string sConnectionString = "";
        SqliteConnection oInner;

        internal SqliteConnection Inner { get { return oInner; } }

        public override string ConnectionString
        {
            get { return sConnectionString; }
            set { sConnectionString = value ?? ""; }
        }
        /// <summary>
        /// ChangeDatabase below throws NotSupportedException in this stub, whereas SqlConnection
        /// switches to the named database.
        /// </summary>
        public override string Database { get { return ""; } }
        public override string DataSource { get { return Setting("Data Source"); } }
        public override string ServerVersion { get { return "SQLite " + SqliteConnection.SQLiteVersion; } }
        public override ConnectionState State { get { return oInner == null ? ConnectionState.Closed : oInner.State; } }

        string Setting(string sKey)
        {
            DbConnectionStringBuilder oBuilder = new DbConnectionStringBuilder();
            oBuilder.ConnectionString = sConnectionString;
            object oValue;
            return oBuilder.TryGetValue(sKey, out oValue) ? oValue.ToString() : "";
        }

        /// <summary>
        /// Opening an already open connection is not checked here and simply builds a new inner
        /// connection, whereas SqlConnection throws InvalidOperationException.
        /// </summary>
        public override void Open()
        {
            string sFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DataSource);
            bool bNew = !File.Exists(sFile);
            oInner = new SqliteConnection("Data Source=" + sFile);
            oInner.Open();
            if (!bNew) return;
            try
            {
                CreateDatabase();
            }
            catch
            {
                oInner.Dispose();
                oInner = null;
                File.Delete(sFile);
                throw;
            }
        }

        //新库：存储过程表，再执行脚本
        void CreateDatabase()
        {
            using (SqliteTransaction oTran = oInner.BeginTransaction())
            {
                new TSqlBatch(oInner, "create table sys_procedures (name varchar(128) primary key collate nocase, params varchar(4000), body text)", null).Run();
                string sScripts = Setting("Scripts");
                if (sScripts != "")
                {
                    string[] sFiles = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, sScripts), "*.sql");
                    Array.Sort(sFiles, StringComparer.Ordinal);
                    foreach (string sFile in sFiles)
                    {
                        foreach (string sChunk in Regex.Split(File.ReadAllText(sFile), @"^\s*go\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                        {
                            try
                            {
                                new TSqlBatch(oInner, sChunk, null).Run();
                            }
                            catch (Exception e)
                            {
                                throw new Exception(Path.GetFileName(sFile) + ": " + e.Message, e);
                            }
                        }
                    }
                }
                oTran.Commit();
            }
        }

        public override void Close()
        {
            if (oInner != null) oInner.Dispose();
            oInner = null;
        }

        /// <summary>
        /// isolationLevel is ignored in this stub, whereas SqlConnection applies the requested
        /// level.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return oInner.BeginTransaction();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbCommand CreateDbCommand()
        {
            SqlServerCommand oCmd = new SqlServerCommand();
            oCmd.Connection = this;
            return oCmd;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
