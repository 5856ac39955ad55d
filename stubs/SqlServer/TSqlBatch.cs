// Stand-in for SQL Server over SQLite: reads a batch of this program's T-SQL and runs it on SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// 一批T-SQL：declare / set @变量 / exec 过程 / create procedure 在这里处理，
    /// 其余语句只做以下改写后交给SQLite：top N→limit N, isnull(→ifnull(, getdate()→当前本地时间,
    /// with(nolock)去掉, delete X→delete from X, identity(1,1)→自增主键,
    /// decimal/numeric/money→decimal real 等（按小数算，读出为decimal）。执行不了的抛出异常并带上SQL。
    /// 结果是最后一个select。
    /// </summary>
    internal class TSqlBatch
    {
        const RegexOptions I = RegexOptions.IgnoreCase;
        static readonly Regex rxDeclare = new Regex(@"\Gdeclare\s+", I);
        static readonly Regex rxSet = new Regex(@"\Gset\s+(@\w+)\s*=", I);
        static readonly Regex rxExec = new Regex(@"\Gexec(?:ute)?\s+([\w.\[\]]+)", I);
        static readonly Regex rxCreateProc = new Regex(@"\Gcreate\s+proc(?:edure)?\s+([\w.\[\]]+)(.*?)\bas\s+begin\b(.*)\bend\s*;?\s*$", I | RegexOptions.Singleline);
        static readonly Regex rxFirstWord = new Regex(@"\G([\w.\[\]]+)", I);
        static readonly Regex rxVerb = new Regex(@"^(select|insert|update|delete|create|drop|alter|with)$", I);
        //declare/set/exec 的结尾：下一条语句开始处
        static readonly Regex rxNextAny = new Regex(@"\G(?:declare\s+@|set\s+@|exec(?:ute)?\b|select\b|insert\b|update\b|delete\b)", I);
        static readonly Regex rxNextPlain = new Regex(@"\G(?:declare\s+@|set\s+@|exec(?:ute)?\b)", I);
        static readonly Regex rxTop = new Regex(@"\b(select\s+(?:distinct\s+)?)top\s*\(?\s*(\d+)\s*\)?\s*", I);
        static readonly Regex rxDecimal = new Regex(@"\b(decimal|numeric|money)\b", I);
        static readonly Regex rxMark = new Regex("\u0001(\\d+)\u0001");

        readonly SqliteConnection oCn;
        readonly string sSQL;
        readonly Dictionary<string, object> oVars;
        readonly List<string> oLiterals = new List<string>();

        /// <summary>最后一个select的结果（没有select时为null）</summary>
        public DataTable Result;
        public int RecordsAffected;

        public TSqlBatch(SqliteConnection oCn, string sSQL, Dictionary<string, object> oVars)
        {
            this.oCn = oCn;
            this.sSQL = sSQL ?? "";
            this.oVars = oVars ?? new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        }

        Exception Error(string sReason, string sText)
        {
            // SQL Server's client throws SqlException carrying an error number; this stub throws a
            // plain Exception whose message is the reason followed by the whole SQL text.
            return new Exception(sReason + " SQL: " + sText);
        }

        public void Run()
        {
            string s = Mask(sSQL);
            int iPos = 0;
            bool bFirst = true;
            while (true)
            {
                while (iPos < s.Length && (char.IsWhiteSpace(s[iPos]) || s[iPos] == ';')) iPos++;
                if (iPos >= s.Length) break;
                Match m;
                if ((m = rxCreateProc.Match(s, iPos)).Success)
                {
                    CreateProc(m);
                    break;
                }
                else if ((m = rxDeclare.Match(s, iPos)).Success)
                {
                    int iEnd = StatementEnd(s, m.Index + m.Length, rxNextAny);
                    foreach (string sDecl in SplitTop(s.Substring(m.Index + m.Length, iEnd - m.Index - m.Length)))
                    {
                        // Every declared variable starts as DBNull, even one written as declare @a
                        // int = 5: the initializer is dropped here, while SQL Server assigns it.
                        oVars[Regex.Match(sDecl, @"@\w+").Value] = DBNull.Value;
                    }
                    iPos = iEnd;
                }
                else if ((m = rxSet.Match(s, iPos)).Success)
                {
                    int iEnd = StatementEnd(s, m.Index + m.Length, rxNextAny);
                    DataTable oTable = Exec("select " + s.Substring(m.Index + m.Length, iEnd - m.Index - m.Length));
                    oVars[m.Groups[1].Value] = oTable.Rows.Count == 0 ? DBNull.Value : oTable.Rows[0][0];
                    iPos = iEnd;
                }
                else if ((m = rxExec.Match(s, iPos)).Success
                    || (bFirst && (m = rxFirstWord.Match(s, iPos)).Success && !rxVerb.IsMatch(m.Groups[1].Value)))
                {
                    //exec 过程 参数 / 批的开头就是过程名
                    int iEnd = StatementEnd(s, m.Index + m.Length, rxNextAny);
                    CallProc(m.Groups[1].Value, s.Substring(m.Index + m.Length, iEnd - m.Index - m.Length));
                    iPos = iEnd;
                }
                else
                {
                    int iEnd = StatementEnd(s, iPos, rxNextPlain);
                    DataTable oTable = Exec(s.Substring(iPos, iEnd - iPos));
                    // Only the last result set is kept; SQL Server returns every select of the
                    // batch in order.
                    if (oTable != null) Result = oTable;
                    iPos = iEnd;
                }
                bFirst = false;
            }
        }

        //字符串常量换成标记 \u0001序号\u0001，注释去掉；这样分句和改写不会碰到字符串里的内容
        string Mask(string sText)
        {
            StringBuilder sb = new StringBuilder();
            int i = 0;
            while (i < sText.Length)
            {
                char c = sText[i];
                if (c == '\'')
                {
                    StringBuilder sLiteral = new StringBuilder();
                    int j = i + 1;
                    while (true)
                    {
                        if (j >= sText.Length) throw Error("字符串没有结束。", sText);
                        if (sText[j] == '\'')
                        {
                            if (j + 1 < sText.Length && sText[j + 1] == '\'') { sLiteral.Append('\''); j += 2; continue; }
                            break;
                        }
                        sLiteral.Append(sText[j]);
                        j++;
                    }
                    sb.Append('\u0001').Append(oLiterals.Count).Append('\u0001');
                    oLiterals.Add(sLiteral.ToString());
                    i = j + 1;
                }
                else if (c == '-' && i + 1 < sText.Length && sText[i + 1] == '-')
                {
                    while (i < sText.Length && sText[i] != '\n') i++;
                }
                else if (c == '/' && i + 1 < sText.Length && sText[i + 1] == '*')
                {
                    int j = sText.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = j < 0 ? sText.Length : j + 2;
                    sb.Append(' ');
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            return sb.ToString();
        }

        string Unmask(string sCode)
        {
            return rxMark.Replace(sCode, m => "'" + oLiterals[int.Parse(m.Groups[1].Value)].Replace("'", "''") + "'");
        }

        static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '\u0001';
        }

        //语句结尾：括号外的 ; 或下一条语句的开头
        static int StatementEnd(string s, int iStart, Regex rxNext)
        {
            int iDepth = 0;
            for (int i = iStart; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '(') iDepth++;
                else if (c == ')') iDepth--;
                else if (iDepth == 0)
                {
                    if (c == ';') return i;
                    if (i > iStart && !IsWordChar(s[i - 1]) && rxNext.Match(s, i).Success) return i;
                }
            }
            return s.Length;
        }

        //括号外按逗号分开
        static List<string> SplitTop(string s)
        {
            List<string> oList = new List<string>();
            int iDepth = 0, iStart = 0;
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] == '(') iDepth++;
                else if (s[i] == ')') iDepth--;
                else if (s[i] == ',' && iDepth == 0) { oList.Add(s.Substring(iStart, i - iStart)); iStart = i + 1; }
            }
            if (s.Trim() != "") oList.Add(s.Substring(iStart));
            return oList;
        }

        static string Rewrite(string s)
        {
            s = Regex.Replace(s, @"\bwith\s*\(\s*nolock\s*\)", " ", I);
            s = Regex.Replace(s, @"\bisnull\s*\(", "ifnull(", I);
            // getdate() becomes SQLite's local time as text to the second, not the datetime value
            // SQL Server returns.
            s = Regex.Replace(s, @"\bgetdate\s*\(\s*\)", "(datetime('now','localtime'))", I);
            s = Regex.Replace(s, @"^\s*delete\s+(?!from\b)", "delete from ", I);
            //decimal(18,8)→decimal real(18,8)：REAL亲和性，小数不丢（NUMERIC亲和性把44.00存成整数44，44/18成了整除）
            s = rxDecimal.Replace(s, "$1 real");
            s = Regex.Replace(s, @"\b(?:int|bigint)\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)(?:\s+not\s+null|\s+primary\s+key)*", "INTEGER PRIMARY KEY AUTOINCREMENT", I);
            Match m;
            while ((m = rxTop.Match(s)).Success)
            {
                //limit 放在这个select所在括号的结尾（子查询）或语句结尾
                int iEnd = m.Index + m.Length, iDepth = 0;
                for (; iEnd < s.Length; iEnd++)
                {
                    if (s[iEnd] == '(') iDepth++;
                    else if (s[iEnd] == ')' && iDepth-- == 0) break;
                }
                s = s.Substring(0, m.Index) + m.Groups[1].Value + s.Substring(m.Index + m.Length, iEnd - m.Index - m.Length)
                    + " limit " + m.Groups[2].Value + " " + s.Substring(iEnd);
            }
            return s;
        }

        //参数值：日期按 yyyy-MM-dd HH:mm:ss 文本，bool 按 0/1
        static object Bindable(object oValue)
        {
            if (oValue == null) return DBNull.Value;
            if (oValue is DateTime) return ((DateTime)oValue).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            if (oValue is bool) return (bool)oValue ? 1L : 0L;
            // Decimals are bound as double, so digits beyond double precision are lost where SQL
            // Server's exact decimal keeps them.
            if (oValue is decimal) return (double)(decimal)oValue;
            return oValue;
        }

        //一条普通语句交给SQLite；有结果集时返回表
        DataTable Exec(string sMasked)
        {
            string sCode = Rewrite(sMasked);
            string sText = Unmask(sCode);
            try
            {
                using (SqliteCommand oCmd = oCn.CreateCommand())
                {
                    oCmd.CommandText = sText;
                    foreach (Match m in Regex.Matches(sCode, @"@\w+"))
                    {
                        if (oCmd.Parameters.Contains(m.Value)) continue;
                        object oValue;
                        if (!oVars.TryGetValue(m.Value, out oValue)) throw Error("必须声明标量变量 " + m.Value + "。", sText);
                        oCmd.Parameters.Add(new SqliteParameter(m.Value, Bindable(oValue)));
                    }
                    using (SqliteDataReader oReader = oCmd.ExecuteReader())
                    {
                        if (oReader.FieldCount == 0)
                        {
                            RecordsAffected += Math.Max(oReader.RecordsAffected, 0);
                            return null;
                        }
                        return ReadTable(oReader);
                    }
                }
            }
            catch (SqliteException e)
            {
                throw Error(e.Message, sText);
            }
        }

        //读成表：每列的类型取自它的值，类型不一的列改成数字(double)或文本；声明为decimal的数字列是decimal
        static DataTable ReadTable(SqliteDataReader oReader)
        {
            int n = oReader.FieldCount;
            List<object[]> oRows = new List<object[]>();
            while (oReader.Read())
            {
                object[] oRow = new object[n];
                for (int i = 0; i < n; i++)
                {
                    try { oRow[i] = oReader.GetValue(i); }
                    catch (FormatException) { oRow[i] = oReader.GetString(i); }   //日期列里不是日期的文本
                }
                oRows.Add(oRow);
            }
            DataTable oTable = new DataTable();
            for (int i = 0; i < n; i++)
            {
                Type oType = null;
                bool bMixed = false, bNumeric = true;
                foreach (object[] oRow in oRows)
                {
                    if (oRow[i] is DBNull) continue;
                    Type t = oRow[i].GetType();
                    if (oType == null) oType = t; else if (t != oType) bMixed = true;
                    bNumeric &= t == typeof(int) || t == typeof(long) || t == typeof(double) || t == typeof(decimal);
                }
                if (bMixed) oType = bNumeric ? typeof(double) : typeof(string);
                //声明为decimal/numeric/money的列是decimal，值全是整数时也是（SQL Server 也这样给）
                if (bNumeric && rxDecimal.IsMatch(oReader.GetDataTypeName(i))) { oType = typeof(decimal); bMixed = true; }
                // A column that holds only nulls, or a result with no rows, takes the reader's
                // field type or string, where SQL Server always reports the declared column type.
                if (oType == null)
                {
                    try { oType = oReader.GetFieldType(i); } catch (Exception) { }
                    if (oType == null || oType == typeof(object)) oType = typeof(string);
                }
                string sName = oReader.GetName(i), sUnique = sName;
                for (int k = 1; oTable.Columns.Contains(sUnique); k++) sUnique = sName + k;
                oTable.Columns.Add(sUnique, oType);
                if (!bMixed) continue;
                foreach (object[] oRow in oRows)
                {
                    if (oRow[i] is DBNull) continue;
                    if (oType == typeof(double) || oType == typeof(decimal)) oRow[i] = Convert.ChangeType(oRow[i], oType, CultureInfo.InvariantCulture);
                    else if (oRow[i] is DateTime) oRow[i] = ((DateTime)oRow[i]).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                    else oRow[i] = Convert.ToString(oRow[i], CultureInfo.InvariantCulture);
                }
            }
            foreach (object[] oRow in oRows) oTable.Rows.Add(oRow);
            return oTable;
        }

        static string ProcName(string sName)
        {
            sName = sName.Replace("[", "").Replace("]", "");
            return sName.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase) ? sName.Substring(4) : sName;
        }

        //create procedure 名称 @a int, @b varchar(50) output as begin 语句; ... end：存进 sys_procedures
        void CreateProc(Match m)
        {
            string sParams = Unmask(m.Groups[2].Value).Trim();
            if (sParams.StartsWith("(") && sParams.EndsWith(")")) sParams = sParams.Substring(1, sParams.Length - 2);
            using (SqliteCommand oCmd = oCn.CreateCommand())
            {
                // The procedure is stored as unparsed text, so syntax errors surface only when
                // exec runs it; SQL Server rejects them at create time.
                oCmd.CommandText = "insert into sys_procedures (name, params, body) values (@name, @params, @body)";
                oCmd.Parameters.Add(new SqliteParameter("@name", ProcName(m.Groups[1].Value)));
                oCmd.Parameters.Add(new SqliteParameter("@params", sParams));
                oCmd.Parameters.Add(new SqliteParameter("@body", Unmask(m.Groups[3].Value)));
                try { oCmd.ExecuteNonQuery(); }
                catch (SqliteException e) { throw Error(e.Message, sSQL); }
            }
        }

        //exec：按位置绑定参数，执行过程体，output 变量带回
        void CallProc(string sName, string sArgs)
        {
            string sParams, sBody;
            using (SqliteCommand oCmd = oCn.CreateCommand())
            {
                oCmd.CommandText = "select params, body from sys_procedures where name = @name";
                oCmd.Parameters.Add(new SqliteParameter("@name", ProcName(sName)));
                using (SqliteDataReader oReader = oCmd.ExecuteReader())
                {
                    if (!oReader.Read()) throw Error("找不到存储过程 '" + sName + "'。", sSQL);
                    sParams = oReader.GetString(0);
                    sBody = oReader.GetString(1);
                }
            }
            List<string> oParams = SplitTop(sParams);
            List<string> oArgs = SplitTop(sArgs);
            if (oArgs.Count > oParams.Count) throw Error("为过程 " + sName + " 指定了过多的参数。", sSQL);
            Dictionary<string, object> oScope = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            List<string> oParamNames = new List<string>();
            for (int i = 0; i < oParams.Count; i++)
            {
                string sParam = Regex.Match(oParams[i], @"@\w+").Value;
                oParamNames.Add(sParam);
                // Parameter defaults such as @a int = 0 are not honoured: a missing argument
                // always throws here, where SQL Server would use the default. Named arguments like
                // @p = 5 also fail, in ArgValue.
                if (i >= oArgs.Count) throw Error("过程 " + sName + " 需要参数 " + sParam + "。", sSQL);
                oScope[sParam] = ArgValue(oArgs[i].Trim());
            }
            TSqlBatch oBody = new TSqlBatch(oCn, sBody, oScope);
            oBody.Run();
            if (oBody.Result != null) Result = oBody.Result;
            RecordsAffected += oBody.RecordsAffected;
            for (int i = 0; i < oArgs.Count; i++)
            {
                Match m = Regex.Match(oArgs[i].Trim(), @"^(@\w+)\s+out(?:put)?$", I);
                // The value is copied back whenever the argument says output, even if the
                // parameter was not declared output; SQL Server raises an error for that.
                if (m.Success) oVars[m.Groups[1].Value] = oScope[oParamNames[i]];
            }
        }

        //实参：'字符串'、数字、null、@变量 [output]
        object ArgValue(string sArg)
        {
            Match m;
            if ((m = Regex.Match(sArg, @"^(@\w+)(?:\s+out(?:put)?)?$", I)).Success)
            {
                object oValue;
                if (!oVars.TryGetValue(m.Groups[1].Value, out oValue)) throw Error("必须声明标量变量 " + m.Groups[1].Value + "。", sSQL);
                return oValue;
            }
            if ((m = Regex.Match(sArg, "^\u0001(\\d+)\u0001$")).Success) return oLiterals[int.Parse(m.Groups[1].Value)];
            long lValue;
            if (long.TryParse(sArg, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out lValue)) return lValue;
            double dValue;
            if (double.TryParse(sArg, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out dValue)) return dValue;
            if (sArg.Equals("null", StringComparison.OrdinalIgnoreCase)) return DBNull.Value;
            throw Error("无法执行的参数 " + Unmask(sArg) + "。", sSQL);
        }
    }
}
