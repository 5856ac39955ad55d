/*
 * Wraps an ADO.NET provider factory so callers run SQL with positional values and get back a
 * DataSet, a bool or an exception, without handling connections. Each instance lazily creates one
 * connection and reuses it. Every run opens the connection if needed and closes it afterwards
 * unless a transaction is active. BeginTran must come before the statements it should cover, and
 * Commit or RollBack ends it and closes the connection. The same instance must carry the whole
 * transaction, because the transaction lives in its fields.
 */
using System;
using System.Data;
using System.Data.Common;

namespace SQLHelper
{
    /// <summary>
    /// 数据库访问基类：按提供程序名取工厂，连接串由子类给出（ClsCN：WMS库，ClsCNK3：ERP库）。
    /// 每次执行时打开连接、执行完关闭；开启事务后本实例的所有执行都在这个事务里，直到提交或回滚。
    /// </summary>
    public class ClsSqlHelper
    {
        DbProviderFactory oFactory;
        string sConnectionString;
        /// <summary>
        /// Created on the first Open and reused afterwards. CnDispose clears it, so the next Open
        /// builds a new one.
        /// </summary>
        DbConnection oCn;
        /// <summary>
        /// Non-null while a transaction is open. Every command is attached to it, and CloseIfFree
        /// then keeps the connection open.
        /// </summary>
        DbTransaction oTran;

        protected ClsSqlHelper(string sConnectionString, string sProviderName)
        {
            // GetFactory throws when the provider name is not registered, so a bad provider fails
            // at construction.
            oFactory = DbProviderFactories.GetFactory(sProviderName);
            this.sConnectionString = sConnectionString;
        }

        //打开连接（事务中沿用事务的连接）
        DbConnection Open()
        {
            if (oCn == null)
            {
                oCn = oFactory.CreateConnection();
                oCn.ConnectionString = sConnectionString;
            }
            // A closed connection is reopened here, so one instance can run many statements in
            // turn.
            if (oCn.State != ConnectionState.Open) oCn.Open();
            return oCn;
        }

        //建命令：值按顺序绑定到 @p0, @p1, ...
        DbCommand CreateCommand(string sSQL, object[] oPara)
        {
            DbCommand oCmd = Open().CreateCommand();
            oCmd.CommandText = sSQL;
            oCmd.Transaction = oTran;
            // Values bind by position: the first extra argument becomes @p0, so the SQL must use
            // these names. A null value is sent as DBNull.
            for (int i = 0; oPara != null && i < oPara.Length; i++)
            {
                DbParameter oParameter = oCmd.CreateParameter();
                oParameter.ParameterName = "@p" + i;
                oParameter.Value = oPara[i] ?? DBNull.Value;
                oCmd.Parameters.Add(oParameter);
            }
            return oCmd;
        }

        //不在事务中时，执行完关闭连接
        void CloseIfFree()
        {
            if (oTran == null && oCn != null) oCn.Close();
        }

        static string Reason(Exception e, string sSQL)
        {
            return e.Message.Contains(sSQL) ? e.Message : e.Message + " SQL: " + sSQL;
        }

        /// <summary>
        /// 执行SQL，返回数据集（表名 sTableName）；失败返回null，原因在 sReturnInfo
        /// </summary>
        public DataSet RunProcReturn(string sSQL, string sTableName, ref string sReturnInfo, params object[] oPara)
        {
            try
            {
                DbDataAdapter oDa = oFactory.CreateDataAdapter();
                oDa.SelectCommand = CreateCommand(sSQL, oPara);
                DataSet oDs = new DataSet();
                // Fill finds the connection already opened by CreateCommand, so it leaves it open.
                // CloseIfFree closes it afterwards.
                oDa.Fill(oDs, sTableName);
                sReturnInfo = "";
                return oDs;
            }
            catch (Exception e)
            {
                sReturnInfo = Reason(e, sSQL);
                return null;
            }
            finally
            {
                // Runs on both success and failure, so outside a transaction the connection is
                // always closed after the call.
                CloseIfFree();
            }
        }

        /// <summary>
        /// 执行SQL，返回数据集；失败返回null
        /// </summary>
        public DataSet RunProcReturn(string sSQL, string sTableName)
        {
            string sReturnInfo = "";
            return RunProcReturn(sSQL, sTableName, ref sReturnInfo);
        }

        /// <summary>
        /// 执行SQL；失败返回false，原因在 sReturnInfo
        /// </summary>
        public bool RunProc(string sSQL, ref string sReturnInfo, params object[] oPara)
        {
            try
            {
                CreateCommand(sSQL, oPara).ExecuteNonQuery();
                sReturnInfo = "";
                return true;
            }
            catch (Exception e)
            {
                sReturnInfo = Reason(e, sSQL);
                return false;
            }
            finally
            {
                CloseIfFree();
            }
        }

        /// <summary>
        /// 执行SQL；失败抛出异常（调用处在事务中捕获后回滚）
        /// </summary>
        public void RunProc(string sSQL)
        {
            try
            {
                // Exceptions propagate unchanged, unlike in the ref overload, but the connection
                // is still closed outside a transaction.
                CreateCommand(sSQL, null).ExecuteNonQuery();
            }
            finally
            {
                CloseIfFree();
            }
        }

        /// <summary>
        /// 开启事务
        /// </summary>
        public void BeginTran()
        {
            oTran = Open().BeginTransaction();
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public void Commit()
        {
            // With no transaction begun, oTran is null and this throws NullReferenceException.
            // After a commit, the instance goes back to opening and closing per call.
            oTran.Commit();
            oTran = null;
            CloseIfFree();
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        public void RollBack()
        {
            // With no open transaction, this only clears the state and closes the connection.
            if (oTran != null) oTran.Rollback();
            oTran = null;
            CloseIfFree();
        }

        /// <summary>
        /// 关闭连接
        /// </summary>
        public void CnClose()
        {
            if (oCn != null) oCn.Close();
        }

        /// <summary>
        /// 释放连接
        /// </summary>
        public void CnDispose()
        {
            if (oCn != null) oCn.Dispose();
            oCn = null;
        }
    }
}
