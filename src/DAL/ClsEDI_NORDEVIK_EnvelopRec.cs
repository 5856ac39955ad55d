/*
 * Saves and deletes an imported EDI file record in two databases in turn, ClsCNK3 first and then
 * ClsCN, each in its own transaction. AddBill takes one new interior ID and writes the header from
 * omodel plus one entry row per DetailColl item. Insert builds the column list by reflecting over
 * the model's own public fields. Because the two transactions are separate, a failure in the
 * second database leaves the first one committed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// 导入的EDI文件（表头 EDI_NORDEVIK_EnvelopRec，明细 EDI_NORDEVIK_EnvelopRecEntry）。
    /// 记录写入ERP库（导入界面在ERP库按文件名查重），同样一份写入WMS库（文件列表、明细视图在WMS库上查）。
    /// 文件列表的显示、审核、反审核用WMS库的那份（见基类）
    /// </summary>
    public class ClsEDI_NORDEVIK_EnvelopRec : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsEDI_NORDEVIK_EnvelopRecMain omodel = new Model.ClsEDI_NORDEVIK_EnvelopRecMain();
        public List<Model.ClsEDI_NORDEVIK_EnvelopRecEntry> DetailColl = new List<Model.ClsEDI_NORDEVIK_EnvelopRecEntry>();

        public ClsEDI_NORDEVIK_EnvelopRec()
        {
            MvarItemKey = "EDI_NORDEVIK_EnvelopRec";
            MvarItemKeySub = "EDI_NORDEVIK_EnvelopRecEntry";
            MvarReportTitle = "CSV文件";
            BillType = "EDI_NORDEVIK";
        }

        /// <summary>
        /// 保存表头和明细：新内码，每个库一个事务；失败时原因在 sReturnInfo
        /// </summary>
        public new void AddBill(ref string sReturnInfo)
        {
            long lInterID = ClsPub.CreateBillID("EDI_NORDEVIK", ref sReturnInfo);
            // A zero ID is treated as a CreateBillID failure, and nothing is written.
            if (lInterID == 0)
            {
                sReturnInfo = "取内码失败！" + sReturnInfo;
                return;
            }
            // ClsCNK3 is written and committed before ClsCN is touched; a failure returns at once
            // without trying the next database.
            foreach (ClsSqlHelper oCn in new ClsSqlHelper[] { new ClsCNK3(), new ClsCN() })
            {
                try
                {
                    oCn.BeginTran();
                    Insert(oCn, "EDI_NORDEVIK_EnvelopRec", omodel, lInterID, "HMaker", ClsPub.CurUserName, "HMakeDate", DateTime.Now);
                    for (int i = 0; i < DetailColl.Count; i++)
                    {
                        // Entry numbers start at 1 in DetailColl order, so three entries get
                        // HEntryID 1, 2 and 3.
                        Insert(oCn, "EDI_NORDEVIK_EnvelopRecEntry", DetailColl[i], lInterID, "HEntryID", i + 1);
                    }
                    oCn.Commit();
                }
                catch (Exception e)
                {
                    oCn.RollBack();
                    sReturnInfo = "保存失败！原因:" + e.Message;
                    return;
                }
            }
        }

        /// <summary>
        /// 删除：两个库里的这份文件（明细、表头）都删去，删后同名文件可以再导入
        /// </summary>
        public new bool DeleteBill(long lInterID, ref string sReturnInfo)
        {
            foreach (ClsSqlHelper oCn in new ClsSqlHelper[] { new ClsCNK3(), new ClsCN() })
            {
                oCn.BeginTran();
                // Entries are deleted before the header; || short-circuits, so the header delete
                // runs only after the entry delete succeeds.
                if (!oCn.RunProc("delete from EDI_NORDEVIK_EnvelopRecEntry where HInterID=@p0", ref sReturnInfo, lInterID)
                    || !oCn.RunProc("delete from EDI_NORDEVIK_EnvelopRec where HInterID=@p0", ref sReturnInfo, lInterID))
                {
                    oCn.RollBack();
                    sReturnInfo = "删除失败！原因:" + sReturnInfo;
                    return false;
                }
                oCn.Commit();
            }
            return true;
        }

        //一行：内码、模型本身的各字段（列同名，不含基类的审核等字段）、再加几列（列名、值成对）
        static void Insert(ClsSqlHelper oCn, string sTable, object oModel, long lInterID, params object[] oMore)
        {
            List<string> lCols = new List<string>();
            List<string> lNames = new List<string>();
            List<object> lValues = new List<object>();
            lCols.Add("HInterID");
            lValues.Add(lInterID);
            // Each field name must match a column of sTable; null field values are sent as empty
            // strings.
            foreach (FieldInfo f in oModel.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                lCols.Add(f.Name);
                lValues.Add(f.GetValue(oModel) ?? "");
            }
            // oMore must hold name/value pairs in an even count; for example ("HEntryID", 2) adds
            // column HEntryID with value 2.
            for (int i = 0; i < oMore.Length; i += 2)
            {
                lCols.Add((string)oMore[i]);
                lValues.Add(oMore[i + 1]);
            }
            // Placeholders follow value order, so @p0 is always HInterID and the extra pairs come
            // last.
            for (int i = 0; i < lValues.Count; i++) lNames.Add("@p" + i);
            string sErr = "";
            if (!oCn.RunProc("insert into " + sTable + " (" + string.Join(",", lCols.ToArray()) + ") values (" + string.Join(",", lNames.ToArray()) + ")", ref sErr, lValues.ToArray()))
                throw new Exception(sErr);
        }
    }
}
