/*
 * Loads, saves and changes the state of a bill by reflection over the subclass's public fields
 * omodel, DetailColl and DetailSubColl. Loading creates fresh model instances and copies
 * same-named columns into their fields. Saving reads the target table's column names with an empty
 * query and copies matching model fields, skipping StateCols. Stamp then writes the state columns,
 * but only where the table has them. Insert and Update build parameterized SQL as @p0, @p1 and so
 * on. Exec throws on failure, so AddBill, ModifyBill and DeleteBill roll back their transaction as
 * a whole. SetState updates outside any transaction and then reloads the bill.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Pub_Class;
using SQLHelper;

namespace DBUtility
{
    /// <summary>
    /// 单据基类：表头表 MvarItemKey（主键 HInterID），表体表 MvarItemKeySub（HInterID + HEntryID），
    /// 条码明细表 MvarItemKeySubScheme。子类声明 omodel（表头）、DetailColl（表体）、DetailSubColl（条码明细），
    /// 字段与表的列同名对应。
    /// 单据状态 HBillStatus：1 正常，2 审核，3 关闭，4 作废。
    /// </summary>
    public class ClsXt_BaseBill
    {
        public string MvarItemKey = "";            //表头表
        public string MvarItemKeySub = "";         //表体表
        public string MvarItemKeySubScheme = "";   //条码明细表
        public string MvarReportTitle = "";        //单据名称
        public string BillType = "";               //单据类型
        public string MvarK3TableName = "";        //ERP按内码审核的单据：内码取ERP此表的内码（GetICMaxNum），与ERP的单据不会同号

        //由本类写入、不取自模型的列：内码，制单、审核、关闭、作废、修改的人和时间，单据状态
        static readonly string[] StateCols = { "HInterID", "HMaker", "HMakeDate", "HChecker", "HCheckDate", "HCloseMan", "HCloseDate",
                                               "HDeleteMan", "HDeleteDate", "HUpDater", "HUpDateDate", "HBillStatus" };

        #region 显示
        //显示单据（表头、表体）
        public bool ShowBill(long lInterID, ref string sExeReturnInfo)
        {
            // A null result is returned as failure without overwriting sExeReturnInfo, which the
            // query received by ref.
            DataSet ds = new ClsCN().RunProcReturn("select * from " + MvarItemKey + " where HInterID=@p0", MvarItemKey, ref sExeReturnInfo, lInterID);
            if (ds == null) return false;
            if (ds.Tables[0].Rows.Count == 0)
            {
                sExeReturnInfo = "单据不存在！";
                return false;
            }
            // The subclass must declare a public field omodel. A new instance of its declared type
            // is created on every load, so the previous header object is replaced rather than
            // updated.
            FieldInfo fMain = GetType().GetField("omodel");
            object oMain = Activator.CreateInstance(fMain.FieldType);
            FillModel(oMain, ds.Tables[0].Rows[0]);
            fMain.SetValue(this, oMain);
            // Lines load only when a line table is set and DetailColl exists; otherwise only the
            // header is shown. DetailSubColl is loaded separately by ShowBill_Scheme.
            if (MvarItemKeySub != "" && GetType().GetField("DetailColl") != null)
                return FillList("DetailColl", "select * from " + MvarItemKeySub + " where HInterID=@p0 order by HEntryID", MvarItemKeySub, lInterID, ref sExeReturnInfo);
            return true;
        }

        //显示条码明细
        public bool ShowBill_Scheme(long lInterID, ref string sExeReturnInfo)
        {
            return FillList("DetailSubColl", "select * from " + MvarItemKeySubScheme + " where HInterID=@p0 order by HEntryID", MvarItemKeySubScheme, lInterID, ref sExeReturnInfo);
        }

        //读出明细到 List 字段
        bool FillList(string sField, string sSQL, string sTable, long lInterID, ref string sExeReturnInfo)
        {
            DataSet ds = new ClsCN().RunProcReturn(sSQL, sTable, ref sExeReturnInfo, lInterID);
            if (ds == null) return false;
            FieldInfo fList = GetType().GetField(sField);
            // The field type must be a concrete generic list such as List<T> with a parameterless
            // constructor. T is taken from its first generic argument, and each row becomes a new
            // T.
            IList oList = (IList)Activator.CreateInstance(fList.FieldType);
            Type tLine = fList.FieldType.GetGenericArguments()[0];
            foreach (DataRow oRow in ds.Tables[0].Rows)
            {
                object oLine = Activator.CreateInstance(tLine);
                FillModel(oLine, oRow);
                oList.Add(oLine);
            }
            fList.SetValue(this, oList);
            return true;
        }

        //行 → 模型：同名字段赋值，空值给空串或0
        static void FillModel(object oModel, DataRow oRow)
        {
            // Only public instance fields are mapped. Properties, and fields without a matching
            // column, keep their defaults.
            foreach (FieldInfo f in oModel.GetType().GetFields())
            {
                if (!oRow.Table.Columns.Contains(f.Name)) continue;
                object v = oRow[f.Name];
                Type t = f.FieldType;
                // String fields are handled before the DBNull test, so their null handling is
                // whatever ClsPub.isStrNull does. DateTime values become yyyy-MM-dd HH:mm:ss text.
                if (t == typeof(string))
                    f.SetValue(oModel, v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss") : ClsPub.isStrNull(v));
                else if (v == DBNull.Value)
                    f.SetValue(oModel, t.IsValueType ? Activator.CreateInstance(t) : null);
                else if (t == typeof(bool))
                    f.SetValue(oModel, v is string ? ((string)v == "1" || ((string)v).ToLower() == "true") : Convert.ToBoolean(v));
                else if (t == typeof(DateTime))
                    f.SetValue(oModel, Convert.ToDateTime(v));
                else if (t == typeof(object))
                    f.SetValue(oModel, v);
                else
                    f.SetValue(oModel, Convert.ChangeType(v, t));
            }
        }
        #endregion

        #region 保存
        //新增单据：取新内码，表头、表体在一个事务里写入
        public bool AddBill(ref string sExeReturnInfo)
        {
            // Main casts omodel to Model.ClsXt_BaseBillMain, so a header model not derived from it
            // fails here, before anything is written.
            Model.ClsXt_BaseBillMain oMain = Main();
            // The ID comes from ClsPub.CreateBillID by BillType unless MvarK3TableName is set, in
            // which case GetK3InterID asks the ERP database. Either way, 0 means failure.
            long lInterID = MvarK3TableName == "" ? ClsPub.CreateBillID(BillType, ref sExeReturnInfo) : GetK3InterID(MvarK3TableName, ref sExeReturnInfo);
            if (lInterID == 0)
            {
                sExeReturnInfo = "取单据内码失败！" + sExeReturnInfo;
                return false;
            }
            // Set on the model too, so after a successful add the caller's omodel carries the new
            // ID.
            oMain.HInterID = lInterID;
            ClsCN oCn = new ClsCN();
            try
            {
                // Column names are read before BeginTran; only the header and line inserts are
                // inside the transaction.
                List<string> lCols = Columns(oCn, MvarItemKey);
                Dictionary<string, object> oValues = Values(oMain, lCols);
                // Values skipped every StateCols name, so these stamps are the only source for
                // those columns. Each one is written only if the table has that column.
                Stamp(oValues, lCols, "HInterID", lInterID);
                Stamp(oValues, lCols, "HMaker", ClsPub.CurUserName);
                Stamp(oValues, lCols, "HMakeDate", Now());
                Stamp(oValues, lCols, "HChecker", "");
                Stamp(oValues, lCols, "HCloseMan", "");
                Stamp(oValues, lCols, "HDeleteMan", "");
                Stamp(oValues, lCols, "HUpDater", "");
                // A new bill starts in status 1 with an empty checker, closer, voider and updater.
                // None of the corresponding date columns is written.
                Stamp(oValues, lCols, "HBillStatus", 1);
                oCn.BeginTran();
                Insert(oCn, MvarItemKey, oValues);
                // Runs on the same connection inside the transaction, so a failing line insert
                // rolls back the header as well.
                InsertLines(oCn, lInterID);
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sExeReturnInfo = e.Message;
                return false;
            }
        }

        //ERP内码：ERP表 sTableName 的下一个内码（GetICMaxNum）；失败返回 0
        public static long GetK3InterID(string sTableName, ref string sExeReturnInfo)
        {
            // GetICMaxNum writes the next ID into @InterID. ltrim returns it as text, which
            // ClsPub.isLong converts.
            DataSet ds = new ClsCNK3().RunProcReturn("declare @InterID int set @InterID=0 exec GetICMaxNum @p0, @InterID output, 1, 16394 select ltrim(@InterID)", "GetICMaxNum", ref sExeReturnInfo, sTableName);
            // A missing DataSet or row yields 0, which AddBill reports as 取单据内码失败.
            return ds == null || ds.Tables[0].Rows.Count == 0 ? 0 : ClsPub.isLong(ds.Tables[0].Rows[0][0]);
        }

        //修改单据：更新表头（制单、审核等不动），表体删除后重写，一个事务
        public bool ModifyBill(long lInterID, ref string sExeReturnInfo)
        {
            Model.ClsXt_BaseBillMain oMain = Main();
            // Values excludes StateCols, so the update leaves maker, checker, status and similar
            // columns as stored. Only HUpDater and HUpDateDate are stamped.
            oMain.HInterID = lInterID;
            ClsCN oCn = new ClsCN();
            try
            {
                List<string> lCols = Columns(oCn, MvarItemKey);
                Dictionary<string, object> oValues = Values(oMain, lCols);
                Stamp(oValues, lCols, "HUpDater", ClsPub.CurUserName);
                Stamp(oValues, lCols, "HUpDateDate", Now());
                oCn.BeginTran();
                Update(oCn, MvarItemKey, oValues, lInterID);
                // Lines are replaced wholesale: every line row for this ID is deleted and
                // DetailColl is reinserted. Entries removed from DetailColl therefore disappear,
                // while the barcode detail table is left untouched.
                if (MvarItemKeySub != "")
                    Exec(oCn, "delete from " + MvarItemKeySub + " where HInterID=@p0", lInterID);
                InsertLines(oCn, lInterID);
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sExeReturnInfo = e.Message;
                return false;
            }
        }

        //删除单据：表体、条码明细、表头
        public bool DeleteBill(long lInterID, ref string sExeReturnInfo)
        {
            ClsCN oCn = new ClsCN();
            try
            {
                oCn.BeginTran();
                // The line and barcode tables are cleared before the header, all in one
                // transaction. An empty table name skips that table.
                if (MvarItemKeySub != "")
                    Exec(oCn, "delete from " + MvarItemKeySub + " where HInterID=@p0", lInterID);
                if (MvarItemKeySubScheme != "")
                    Exec(oCn, "delete from " + MvarItemKeySubScheme + " where HInterID=@p0", lInterID);
                Exec(oCn, "delete from " + MvarItemKey + " where HInterID=@p0", lInterID);
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sExeReturnInfo = e.Message;
                return false;
            }
        }

        //写表体
        void InsertLines(ClsCN oCn, long lInterID)
        {
            FieldInfo fList = GetType().GetField("DetailColl");
            // Nothing is written when there is no line table, no DetailColl field, or a null list;
            // an empty list writes no rows. HEntryID comes from each line model and is not
            // generated.
            if (MvarItemKeySub == "" || fList == null || fList.GetValue(this) == null) return;
            List<string> lCols = Columns(oCn, MvarItemKeySub);
            foreach (object oLine in (IList)fList.GetValue(this))
            {
                Dictionary<string, object> oValues = Values(oLine, lCols);
                Stamp(oValues, lCols, "HInterID", lInterID);
                Insert(oCn, MvarItemKeySub, oValues);
            }
        }

        static void Insert(ClsCN oCn, string sTable, Dictionary<string, object> oValues)
        {
            List<string> lNames = new List<string>();
            List<object> lPara = new List<object>();
            foreach (KeyValuePair<string, object> kv in oValues)
            {
                // The column list and the parameter names come from enumerating the same unchanged
                // dictionary, so they line up. For example, {HBillNo, HDate} gives insert into T
                // (HBillNo,HDate) values (@p0,@p1).
                lNames.Add("@p" + lPara.Count);
                lPara.Add(kv.Value);
            }
            Exec(oCn, "insert into " + sTable + " (" + string.Join(",", new List<string>(oValues.Keys).ToArray()) + ") values (" + string.Join(",", lNames.ToArray()) + ")", lPara.ToArray());
        }

        static void Update(ClsCN oCn, string sTable, Dictionary<string, object> oValues, long lInterID)
        {
            List<string> lSet = new List<string>();
            List<object> lPara = new List<object>();
            foreach (KeyValuePair<string, object> kv in oValues)
            {
                lSet.Add(kv.Key + "=@p" + lPara.Count);
                lPara.Add(kv.Value);
            }
            // lInterID is appended last, so its index is one past the SET values. For example, two
            // columns give set A=@p0,B=@p1 where HInterID=@p2.
            lPara.Add(lInterID);
            Exec(oCn, "update " + sTable + " set " + string.Join(",", lSet.ToArray()) + " where HInterID=@p" + (lPara.Count - 1), lPara.ToArray());
        }

        //执行，失败抛出（由调用处回滚）
        static void Exec(ClsCN oCn, string sSQL, params object[] oPara)
        {
            string sErr = "";
            // Turns a false return from RunProc into an exception that carries its error text, so
            // callers can rely on try/catch to roll back.
            if (!oCn.RunProc(sSQL, ref sErr, oPara)) throw new Exception(sErr);
        }

        //表的列名
        static List<string> Columns(ClsCN oCn, string sTable)
        {
            string sErr = "";
            // where 1=0 returns no rows but the full column list. Names are lowercased so that
            // Values and Stamp can match them with ToLower.
            DataSet ds = oCn.RunProcReturn("select * from " + sTable + " where 1=0", sTable, ref sErr);
            if (ds == null) throw new Exception(sErr);
            List<string> lCols = new List<string>();
            foreach (DataColumn c in ds.Tables[0].Columns) lCols.Add(c.ColumnName.ToLower());
            return lCols;
        }

        //模型 → 列值（表里有的列，不含内码和制单、审核等状态列）
        static Dictionary<string, object> Values(object oModel, List<string> lCols)
        {
            Dictionary<string, object> oValues = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (FieldInfo f in oModel.GetType().GetFields())
            {
                if (!lCols.Contains(f.Name.ToLower())) continue;
                // State columns are skipped even when the model has them, so model values never
                // overwrite maker, status and similar columns; Stamp sets those instead.
                if (Array.Exists(StateCols, s => s.Equals(f.Name, StringComparison.OrdinalIgnoreCase))) continue;
                object v = f.GetValue(oModel);
                // A null string becomes an empty string; other null references are passed on as
                // null.
                if (v == null && f.FieldType == typeof(string)) v = "";
                oValues[f.Name] = v;
            }
            return oValues;
        }

        static void Stamp(Dictionary<string, object> oValues, List<string> lCols, string sCol, object v)
        {
            // A column the table lacks is silently skipped. For example, a table without HCloseMan
            // ignores the closer but still gets HBillStatus if it has that column.
            if (lCols.Contains(sCol.ToLower())) oValues[sCol] = v;
        }

        static string Now()
        {
            // Timestamps are local time sent as yyyy-MM-dd HH:mm:ss text.
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }

        //表头模型
        Model.ClsXt_BaseBillMain Main()
        {
            return (Model.ClsXt_BaseBillMain)GetType().GetField("omodel").GetValue(this);
        }
        #endregion

        #region 审核、关闭、作废
        //审核
        public bool CheckBill(long lInterID, ref string sExeReturnInfo)
        {
            return SetState(lInterID, ref sExeReturnInfo, 2, "HChecker", ClsPub.CurUserName, "HCheckDate", Now());
        }

        //反审核
        public bool AbandonCheck(long lInterID, ref string sExeReturnInfo)
        {
            // The reverse operations clear the person with an empty string and pass null for the
            // date column.
            return SetState(lInterID, ref sExeReturnInfo, 1, "HChecker", "", "HCheckDate", null);
        }

        //关闭
        public bool CloseBill(long lInterID, ref string sExeReturnInfo)
        {
            return SetState(lInterID, ref sExeReturnInfo, 3, "HCloseMan", ClsPub.CurUserName, "HCloseDate", Now());
        }

        //反关闭：回到审核状态
        public bool CancelClose(long lInterID, ref string sExeReturnInfo)
        {
            // Reopening a closed bill always writes status 2, not 1.
            return SetState(lInterID, ref sExeReturnInfo, 2, "HCloseMan", "", "HCloseDate", null);
        }

        //作废
        public bool Cancelltion(long lInterID, ref string sExeReturnInfo)
        {
            return SetState(lInterID, ref sExeReturnInfo, 4, "HDeleteMan", ClsPub.CurUserName, "HDeleteDate", Now());
        }

        //反作废
        public bool AbandonCancelltion(long lInterID, ref string sExeReturnInfo)
        {
            return SetState(lInterID, ref sExeReturnInfo, 1, "HDeleteMan", "", "HDeleteDate", null);
        }

        //写操作人、时间和单据状态（表里有的列），再重新读出单据
        bool SetState(long lInterID, ref string sExeReturnInfo, int iStatus, string sManCol, string sMan, string sDateCol, string sDate)
        {
            ClsCN oCn = new ClsCN();
            try
            {
                List<string> lCols = Columns(oCn, MvarItemKey);
                // A fresh dictionary holds only the three stamped columns, so no model field is
                // written. This single update runs without a transaction.
                Dictionary<string, object> oValues = new Dictionary<string, object>();
                Stamp(oValues, lCols, sManCol, sMan);
                Stamp(oValues, lCols, sDateCol, sDate);
                Stamp(oValues, lCols, "HBillStatus", iStatus);
                // The current status is not read first; the new status is written whatever the
                // bill's status was.
                Update(oCn, MvarItemKey, oValues, lInterID);
            }
            catch (Exception e)
            {
                sExeReturnInfo = e.Message;
                return false;
            }
            // On success the bill is re-read, so omodel and DetailColl show the new status and
            // stamps.
            return ShowBill(lInterID, ref sExeReturnInfo);
        }
        #endregion

        #region 翻单、单据号
        //第一张
        public bool GetFirstBill(ref string sExeReturnInfo)
        {
            // Ordered by HBillNo rather than HInterID, so browsing follows bill numbers, not
            // creation order.
            return ShowBillBy("select top 1 HInterID from " + MvarItemKey + " order by HBillNo", "没有单据！", ref sExeReturnInfo);
        }

        //上一张（单据号在 sBillNo 之前）
        public bool GetPrevousBill(ref string sExeReturnInfo, string sBillNo)
        {
            // sBillNo is trimmed. Because the comparison is a strict < or >, bills sharing the
            // same HBillNo are skipped when paging.
            return ShowBillBy("select top 1 HInterID from " + MvarItemKey + " where HBillNo<@p0 order by HBillNo desc", "已经是第一张单据！", ref sExeReturnInfo, sBillNo.Trim());
        }

        //下一张（单据号在 sBillNo 之后）
        public bool GetNextBill(ref string sExeReturnInfo, string sBillNo)
        {
            return ShowBillBy("select top 1 HInterID from " + MvarItemKey + " where HBillNo>@p0 order by HBillNo", "已经是最后一张单据！", ref sExeReturnInfo, sBillNo.Trim());
        }

        //最后一张
        public bool GetLastBill(ref string sExeReturnInfo)
        {
            return ShowBillBy("select top 1 HInterID from " + MvarItemKey + " order by HBillNo desc", "没有单据！", ref sExeReturnInfo);
        }

        bool ShowBillBy(string sSQL, string sNone, ref string sExeReturnInfo, params object[] oPara)
        {
            // oPara is passed straight through, so @p0 in the previous and next queries binds to
            // the trimmed bill number.
            DataSet ds = new ClsCN().RunProcReturn(sSQL, MvarItemKey, ref sExeReturnInfo, oPara);
            if (ds == null) return false;
            if (ds.Tables[0].Rows.Count == 0)
            {
                sExeReturnInfo = sNone;
                return false;
            }
            // Only the first column of the first row, HInterID, is used to load the bill.
            return ShowBill(ClsPub.isLong(ds.Tables[0].Rows[0][0]), ref sExeReturnInfo);
        }

        //单据号是否已被别的单据使用（新增时查全部，修改时除去本单 lInterID）
        public bool IsExistBillNo(ref string sExeReturnInfo, string sBillNo, ClsPub.Enum_BillStatus oBillStatus, long lInterID)
        {
            // New and copied bills have no stored ID yet, so 0 is used. AddBill never stores ID 0,
            // so HInterID<>0 excludes none of those bills.
            if (oBillStatus == ClsPub.Enum_BillStatus.BillNew || oBillStatus == ClsPub.Enum_BillStatus.BillCopy) lInterID = 0;
            DataSet ds = new ClsCN().RunProcReturn("select HInterID from " + MvarItemKey + " where HBillNo=@p0 and HInterID<>@p1", MvarItemKey, ref sExeReturnInfo, sBillNo, lInterID);
            // A failed query returns true, meaning the number is treated as taken, and
            // sExeReturnInfo keeps the query's message.
            if (ds == null) return true;
            if (ds.Tables[0].Rows.Count > 0)
            {
                sExeReturnInfo = "单据号重复！";
                return true;
            }
            return false;
        }
        #endregion
    }
}
