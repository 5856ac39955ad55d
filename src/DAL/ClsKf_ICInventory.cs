/*
 * Keeps running stock per material, warehouse, stock place and batch in Kf_ICInventory. CheckKF
 * opens one transaction and calls Sub_Post for the receiving columns with the flag's sign and for
 * the issuing columns with the opposite sign; if either fails, the whole transaction rolls back.
 * Sub_Post reads each detail line and rejects any line that would leave a negative balance. It
 * then updates the matching stock row or inserts a new one. GetQty sums a material's stock across
 * one warehouse.
 */
using System;
using System.Data;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// 即时库存（表 Kf_ICInventory，按 物料+仓库+仓位+批次 记数量）。
    /// 库存单据审核时记入（KF核算），反审核时冲回；任一行结存为负则整张单据不记，返回原因。
    /// </summary>
    public class ClsKf_ICInventory
    {
        /// <summary>
        /// 单据表体记入库存。iFlag：1 审核，9 反审核（冲回）。
        /// sInWH/sInSP：表体的入库仓库、仓位列；sOutWH/sOutSP：出库仓库、仓位列（没有的方向传 null）。
        /// </summary>
        public static bool CheckKF(string sSubTable, long HInterID, int iFlag, string sInWH, string sInSP, string sOutWH, string sOutSP, ref string sReturnInfo)
        {
            // Flag 9 reverses a posting, and every other flag posts forward. For example, auditing
            // an issue of 5 adds -5 to stock, and reversing it adds +5 back.
            int iSign = (iFlag == 9) ? -1 : 1;
            ClsCN oCn = new ClsCN();
            try
            {
                // Both directions share this one transaction, so a transfer cannot take stock out
                // of one place without putting it into the other.
                oCn.BeginTran();
                // A null column name skips that direction. The receiving side runs first, and
                // because of short-circuiting the issuing side is not posted once the receiving
                // side has failed. Note that a reversal can fail on the receiving side for lack of
                // stock.
                if ((sInWH != null && !Sub_Post(oCn, sSubTable, HInterID, sInWH, sInSP, iSign, ref sReturnInfo))
                    || (sOutWH != null && !Sub_Post(oCn, sSubTable, HInterID, sOutWH, sOutSP, -iSign, ref sReturnInfo)))
                {
                    oCn.RollBack();
                    return false;
                }
                oCn.Commit();
                // The text is cleared on success so that no leftover message from the inner
                // queries comes back with a true result.
                sReturnInfo = "";
                return true;
            }
            catch (Exception e)
            {
                // Any exception also rolls back and passes its message to the caller.
                oCn.RollBack();
                sReturnInfo = e.Message;
                return false;
            }
        }

        //表体各行数量乘 iSign 记入即时库存
        private static bool Sub_Post(ClsCN oCn, string sSubTable, long HInterID, string sWH, string sSP, int iSign, ref string sReturnInfo)
        {
            // Column names are spliced into the SQL so that one query serves any detail table, and
            // they are aliased to HWHID and HSPID so the loop reads them the same way every time.
            // Lines are posted in HEntryID order.
            DataSet DS = oCn.RunProcReturn("select HMaterID," + sWH + " HWHID," + sSP + " HSPID,HBatchNo,HQty from " + sSubTable + " where HInterID=@p0 order by HEntryID", sSubTable, ref sReturnInfo, HInterID);
            if (DS == null)
                return false;
            foreach (DataRow oRow in DS.Tables[0].Rows)
            {
                long HMaterID = ClsPub.isLong(oRow["HMaterID"]);
                long HWHID = ClsPub.isLong(oRow["HWHID"]);
                long HSPID = ClsPub.isLong(oRow["HSPID"]);
                string HBatchNo = ClsPub.isStrNull(oRow["HBatchNo"]);
                // The quantity is signed here: with iSign -1, a line of 10 becomes -10.
                double HQty = iSign * ClsPub.isDoule(oRow["HQty"]);
                DataSet DsKC = oCn.RunProcReturn("select HQty from Kf_ICInventory where HMaterID=@p0 and HWHID=@p1 and HSPID=@p2 and HBatchNo=@p3", "Kf_ICInventory", ref sReturnInfo, HMaterID, HWHID, HSPID, HBatchNo);
                if (DsKC == null)
                    return false;
                // When no row exists the stock counts as 0, so an issue against a new combination
                // of material, warehouse, stock place and batch fails the check below.
                double dOld = DsKC.Tables[0].Rows.Count > 0 ? ClsPub.isDoule(DsKC.Tables[0].Rows[0]["HQty"]) : 0;
                // Rounding to 8 places absorbs floating-point noise, so stock 3 against a need of
                // 3.0000000001 comes out as 0 and passes. Example: with stock 4 and an issue of 5
                // the result is -1, and the message reports 4 in stock and 5 needed.
                if (Math.Round(dOld + HQty, 8) < 0)
                {
                    sReturnInfo = "物料(内码" + HMaterID.ToString() + ")批次[" + HBatchNo + "]库存不足！即时库存:" + dOld.ToString() + "，需要:" + (-HQty).ToString();
                    return false;
                }
                bool bOk;
                // The row is updated when the combination exists and inserted otherwise; a posting
                // that brings a row to 0 leaves the row in place.
                if (DsKC.Tables[0].Rows.Count > 0)
                    bOk = oCn.RunProc("update Kf_ICInventory set HQty=HQty+@p0 where HMaterID=@p1 and HWHID=@p2 and HSPID=@p3 and HBatchNo=@p4", ref sReturnInfo, HQty, HMaterID, HWHID, HSPID, HBatchNo);
                else
                    bOk = oCn.RunProc("insert into Kf_ICInventory (HMaterID,HWHID,HSPID,HBatchNo,HQty) values (@p0,@p1,@p2,@p3,@p4)", ref sReturnInfo, HMaterID, HWHID, HSPID, HBatchNo, HQty);
                if (!bOk)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// 物料在某仓库的即时库存（各仓位、批次合计）
        /// </summary>
        public static double GetQty(long HMaterID, long HWHID, ref string sReturnInfo)
        {
            // Sums over every stock place and batch; a failed query returns 0, with the reason in
            // sReturnInfo.
            DataSet DS = new ClsCN().RunProcReturn("select sum(HQty) HQty from Kf_ICInventory where HMaterID=@p0 and HWHID=@p1", "Kf_ICInventory", ref sReturnInfo, HMaterID, HWHID);
            if (DS == null || DS.Tables[0].Rows.Count == 0)
                return 0;
            return ClsPub.isDoule(DS.Tables[0].Rows[0]["HQty"]);
        }
    }
}
