/*
 * Each operation builds parameterized SQL against Gy_BarCodeBill through ClsCN, numbering
 * parameters @p0, @p1, ... in the order values are added to a List<object>. InList appends values
 * to that list and returns their placeholder names, so callers add any fixed parameters first and
 * then the IN list, which keeps SQL text and values aligned. Deletes refuse barcodes found in
 * h_v_Kf_BarCodeInOut or Gy_BarCodeEdit. Voiding sets HStopFlag with the user and time, and the
 * print methods read or increment HPrintQty. Several members report failure through the shared
 * ClsPub.sExeReturnInfo rather than a ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// 条码档案（表 Gy_BarCodeBill）的操作：删除、作废/反作废、打印次数（检查上限、回写）。
    /// 条码内码即列表的 hmainid（HItemID）；一次生成的条码同一个 HInterID。
    /// </summary>
    public class ClsGy_BarCodeBill_Ctl
    {
        #region 删除
        //删除一个条码
        public bool DeleteBill(long HItemID, string sBarCode, ref string sExeReturnInfo)
        {
            List<object> lPara = new List<object>();
            lPara.Add(HItemID);
            lPara.Add(sBarCode);
            // The usage check gets only the barcode, while the delete matches both HItemID and
            // HBarCode, so a pair that does not belong together deletes nothing.
            return Delete(" where HItemID=@p0 and HBarCode=@p1", new object[] { sBarCode }, lPara, ref sExeReturnInfo);
        }

        //按内码删除一个条码；失败原因在 ClsPub.sExeReturnInfo
        public bool DeleteByID(long HItemID)
        {
            List<object> lPara = new List<object>();
            lPara.Add(HItemID);
            string sBarCode = "";
            // The barcode is looked up so Delete can check its usage; for an unknown ID sBarCode
            // stays empty and the delete by HItemID matches no row.
            DataSet ds = new ClsCN().RunProcReturn("select HBarCode from Gy_BarCodeBill where HItemID=@p0", "Gy_BarCodeBill", ref ClsPub.sExeReturnInfo, HItemID);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
                sBarCode = ClsPub.isStrNull(ds.Tables[0].Rows[0][0]);
            return Delete(" where HItemID=@p0", new object[] { sBarCode }, lPara, ref ClsPub.sExeReturnInfo);
        }

        //批量删除：lstHMainID 为条码内码（逗号分隔），lstBarCode 为条码（每100个以 # 分组）
        public bool MulDeleteBill(string lstHMainID, string lstBarCode, ref string sExeReturnInfo)
        {
            List<object> lPara = new List<object>();
            // The IDs are the first values in lPara, so the IN list starts at @p0; Codes also
            // splits on '#', so group marks act as extra separators.
            string sIn = InList(IDs(lstHMainID), lPara);
            return Delete(" where HItemID in (" + sIn + ")", Codes(lstBarCode), lPara, ref sExeReturnInfo);
        }

        //已被单据扫入的条码不能删除
        bool Delete(string sWhere, object[] oBarCodes, List<object> lPara, ref string sExeReturnInfo)
        {
            List<object> lUsedPara = new List<object>();
            // A separate list is used because the usage query numbers its own parameters from @p0;
            // the same placeholders appear in both halves of the union.
            string sIn = InList(oBarCodes, lUsedPara);
            DataSet ds = new ClsCN().RunProcReturn("select HBarCode from h_v_Kf_BarCodeInOut where HBarCode in (" + sIn + ") " +
                "union all select HBarCode from Gy_BarCodeEdit where HBarCode in (" + sIn + ")", "Gy_BarCodeBill", ref sExeReturnInfo, lUsedPara.ToArray());
            if (ds == null)
            {
                sExeReturnInfo = "删除失败！原因:" + sExeReturnInfo;
                return false;
            }
            // If any barcode is in use, nothing is deleted and only the first one found is named
            // in the message.
            if (ds.Tables[0].Rows.Count > 0)
            {
                sExeReturnInfo = "删除失败！条码" + ClsPub.isStrNull(ds.Tables[0].Rows[0][0]) + "已被使用";
                return false;
            }
            // sWhere begins with a space, and lPara must match the placeholders in it.
            if (!new ClsCN().RunProc("delete from Gy_BarCodeBill" + sWhere, ref sExeReturnInfo, lPara.ToArray()))
            {
                sExeReturnInfo = "删除失败！原因:" + sExeReturnInfo;
                return false;
            }
            return true;
        }
        #endregion

        #region 作废
        //作废一个条码
        public bool Cancelltion(string sBarCode)
        {
            // The parameter order is flag @p0, user @p1, barcode @p2, as set up by the
            // four-argument SetStop.
            return SetStop(1, "HBarCode=@p2", ClsPub.CurUserName, sBarCode);
        }

        //作废所选条码：lstHMainID 为条码内码（逗号分隔）
        public bool Cancelltion(string lstHMainID, string lstBarCode, string sUserName)
        {
            List<object> lPara = new List<object>();
            lPara.Add(1);
            lPara.Add(sUserName);
            // The flag and user take @p0 and @p1, so the item IDs start at @p2.
            string sIn = InList(IDs(lstHMainID), lPara);
            return SetStop(lPara, "HItemID in (" + sIn + ")", ref ClsPub.sExeReturnInfo);
        }

        //反作废一个条码
        public bool UnCancelltion(string sBarCode)
        {
            // Unvoiding clears the void user to an empty string.
            return SetStop(0, "HBarCode=@p2", "", sBarCode);
        }

        //反作废所选条码
        public bool UnCancelltion(string lstHMainID, string lstBarCode, string sSourceQtyCtl, ref string sExeReturnInfo)
        {
            List<object> lPara = new List<object>();
            lPara.Add(0);
            lPara.Add("");
            // As in the voiding overload, the flag and user occupy @p0 and @p1 ahead of the IDs.
            string sIn = InList(IDs(lstHMainID), lPara);
            if (!SetStop(lPara, "HItemID in (" + sIn + ")", ref sExeReturnInfo))
            {
                sExeReturnInfo = "反作废失败！原因:" + sExeReturnInfo;
                return false;
            }
            return true;
        }

        bool SetStop(int iStop, string sWhere, string sUserName, string sBarCode)
        {
            List<object> lPara = new List<object>();
            lPara.Add(iStop);
            lPara.Add(sUserName);
            lPara.Add(sBarCode);
            return SetStop(lPara, sWhere, ref ClsPub.sExeReturnInfo);
        }

        //作废标记 @p0，作废人 @p1；作废时间为当前时间，反作废时清空
        bool SetStop(List<object> lPara, string sWhere, ref string sExeReturnInfo)
        {
            return new ClsCN().RunProc("update Gy_BarCodeBill set HStopFlag=@p0, HDeleteMan=@p1, " +
                "HDeleteDate=case when @p0=1 then getdate() else null end where " + sWhere, ref sExeReturnInfo, lPara.ToArray());
        }
        #endregion

        #region 打印次数
        //打印前检查：所选条码（内码逗号分隔）有已作废的，或打印次数已达上限 iPrintQty 时，返回 true（不允许打印）和原因
        public bool Set_CheckPrintQty(string sBarCodeItemID, long iPrintQty, ref string sReturnInfo)
        {
            List<object> lPara = new List<object>();
            string sIn = InList(IDs(sBarCodeItemID), lPara);
            return CheckPrintQty("HItemID in (" + sIn + ")", lPara, iPrintQty, ref sReturnInfo);
        }

        //打印前检查：一次生成（HInterID）的全部条码
        public bool Set_CheckPrintQty_SD(long HInterID, long iPrintQty, ref string sReturnInfo)
        {
            List<object> lPara = new List<object>();
            lPara.Add(HInterID);
            return CheckPrintQty("HInterID=@p0", lPara, iPrintQty, ref sReturnInfo);
        }

        bool CheckPrintQty(string sWhere, List<object> lPara, long iPrintQty, ref string sReturnInfo)
        {
            // The limit is appended last, so its placeholder index is Count - 1; for two IDs at
            // @p0 and @p1, the limit is @p2.
            lPara.Add(iPrintQty);
            // Only rows that block printing come back, meaning voided ones or ones already printed
            // at least iPrintQty times; with a limit of 3, HPrintQty 3 blocks.
            DataSet ds = new ClsCN().RunProcReturn("select HBarCode, case when isnull(HStopFlag,0)=1 then 1 else 0 end HStop, isnull(HPrintQty,0) HPrintQty from Gy_BarCodeBill where " + sWhere +
                " and (isnull(HStopFlag,0)=1 or isnull(HPrintQty,0)>=@p" + (lPara.Count - 1) + ") order by HItemID", "Gy_BarCodeBill", ref sReturnInfo, lPara.ToArray());
            if (ds == null)
            {
                sReturnInfo = "检查打印次数失败！原因:" + sReturnInfo;
                // A failed query returns true, so printing is refused when the check cannot run.
                return true;
            }
            if (ds.Tables[0].Rows.Count == 0)
                return false;
            // Only the first blocking row by HItemID is reported, and a voided barcode is reported
            // rather than its print count.
            DataRow oRow = ds.Tables[0].Rows[0];
            if (ClsPub.isLong(oRow["HStop"]) == 1)
                sReturnInfo = "条码" + ClsPub.isStrNull(oRow["HBarCode"]) + "已作废，不能打印！";
            else
                sReturnInfo = "条码" + ClsPub.isStrNull(oRow["HBarCode"]) + "已打印" + ClsPub.isLong(oRow["HPrintQty"]).ToString() + "次，不能超过" + iPrintQty.ToString() + "次！";
            return true;
        }

        //打印后回写：所选条码（内码逗号分隔）打印次数加1
        public void Set_UpdatePrintQty(string sBarCodeItemID)
        {
            List<object> lPara = new List<object>();
            string sIn = InList(IDs(sBarCodeItemID), lPara);
            AddPrintQty("HItemID in (" + sIn + ")", lPara);
        }

        //打印后回写：一次生成（HInterID）的全部条码打印次数加1
        public void Set_UpdatePrintQty_SD(long HInterID)
        {
            List<object> lPara = new List<object>();
            lPara.Add(HInterID);
            AddPrintQty("HInterID=@p0", lPara);
        }

        //打印一个条码，打印次数加1
        public void Set_PrintQty(string sBarCode)
        {
            List<object> lPara = new List<object>();
            lPara.Add(sBarCode);
            AddPrintQty("HBarCode=@p0", lPara);
        }

        //打印多个条码（逗号分隔），打印次数各加1
        public void Set_EPrintQty(string lstBarCode)
        {
            List<object> lPara = new List<object>();
            string sIn = InList(Codes(lstBarCode), lPara);
            AddPrintQty("HBarCode in (" + sIn + ")", lPara);
        }

        void AddPrintQty(string sWhere, List<object> lPara)
        {
            // isnull counts a missing print count as 0, so the first print sets it to 1; the
            // outcome is left only in ClsPub.sExeReturnInfo.
            new ClsCN().RunProc("update Gy_BarCodeBill set HPrintQty=isnull(HPrintQty,0)+1 where " + sWhere, ref ClsPub.sExeReturnInfo, lPara.ToArray());
        }
        #endregion

        #region 列表参数
        //内码列表 "12,15" → 各内码
        static object[] IDs(string sList)
        {
            List<object> lIDs = new List<object>();
            foreach (string s in ClsPub.isStrNull(sList).Split(','))
                lIDs.Add(ClsPub.isLong(s));
            return lIDs.ToArray();
        }

        //条码列表（逗号分隔，# 分组）→ 各条码
        static object[] Codes(string sList)
        {
            // Both separators split alike: "A1,A2#A3" gives A1, A2 and A3.
            return ClsPub.isStrNull(sList).Split(new char[] { ',', '#' });
        }

        //值放入参数，返回 "@p3,@p4,..."（参数号接在 lPara 已有的之后）
        static string InList(object[] oValues, List<object> lPara)
        {
            List<string> lNames = new List<string>();
            foreach (object o in oValues)
            {
                // Numbering continues from lPara.Count, so with two values already present, three
                // IDs become @p2,@p3,@p4.
                lNames.Add("@p" + lPara.Count);
                lPara.Add(o);
            }
            return string.Join(",", lNames.ToArray());
        }
        #endregion
    }
}
