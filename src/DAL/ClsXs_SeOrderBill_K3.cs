/*
 * Writes one sales order built from an EDI file into the ERP database and links it back to the EDI
 * record. The caller fills omodel, DetailColl and HInterID_EDI, then calls AddBill_EDI.
 * AddBill_EDI takes a fresh internal ID, inserts the header and entries and updates the ERP copy
 * of the EDI record in one transaction, then updates the WMS copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// ERP销售订单（表头 SEOrder，表体 SEOrderEntry，在ERP库）：由EDI文件生成
    /// </summary>
    public class ClsXs_SeOrderBill_K3
    {
        public Model.ClsXs_SeOrderBillMain_K3 omodel = new Model.ClsXs_SeOrderBillMain_K3();
        public List<Model.ClsXs_SeOrderBillSub_K3> DetailColl = new List<Model.ClsXs_SeOrderBillSub_K3>();
        public string BillType = "81";      //ERP单据类型：销售订单
        /// <summary>
        /// It must be set before AddBill_EDI, which writes the new order ID onto the EDI record
        /// with this HInterID.
        /// </summary>
        public long HInterID_EDI;           //来源EDI文件内码

        /// <summary>
        /// 保存销售订单（ERP库一个事务），并在EDI文件上记下订单内码；失败返回 false 和原因
        /// </summary>
        public bool AddBill_EDI(ref string sReturnInfo)
        {
            ClsCNK3 oCn = new ClsCNK3();
            // The ID is fetched before the transaction starts; 0 means failure, and the reason
            // already in sReturnInfo is kept after the prefix.
            long lInterID = DBUtility.ClsXt_BaseBill.GetK3InterID("SEOrder", ref sReturnInfo);
            if (lInterID == 0)
            {
                sReturnInfo = "取订单内码失败！" + sReturnInfo;
                return false;
            }
            try
            {
                // Each Exec below throws on a failed statement, so the first failure jumps to the
                // catch, which rolls back all inserts and the EDI update.
                oCn.BeginTran();
                // FStatus is always written as 0, a null address or explanation is stored as an
                // empty string, and BillType "81" goes through ClsPub.isInt for FTranType.
                Exec(oCn, "insert into SEOrder (FInterID,FBillNo,FTranType,FDate,FCustID,FCurrencyID,FFetchAdd,FMangerID,FDeptID,FEmpID,FSettleID,FExchangeRate,FExplanation,FStatus) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,0)",
                    lInterID, omodel.HBillNo, ClsPub.isInt(BillType), omodel.HDate, omodel.HCusID, omodel.HCurID, omodel.HAddress ?? "", omodel.HMangerID, omodel.HDeptID, omodel.HEmpID, omodel.HSSID, omodel.HExRate, omodel.HExplanation ?? "");
                foreach (Model.ClsXs_SeOrderBillSub_K3 oSub in DetailColl)
                {
                    // Each entry reuses the header ID, HMoney goes to FAmount and HlineTotal to
                    // FAllAmount, and null text fields become empty strings.
                    Exec(oCn, "insert into SEOrderEntry (FInterID,FEntryID,FItemID,FUnitID,FQty,FPrice,FTaxPrice,FAmount,FTaxRate,FTaxAmount,FAllAmount,FDate,FNote,FSourceBillNo,FSourceTranType,FSourceInterId,FSourceEntryID) values (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16)",
                        lInterID, oSub.HEntryID, oSub.HMaterID, oSub.HUnitID, oSub.HQty, oSub.HPrice, oSub.HTaxPrice, oSub.HMoney, oSub.HTaxRate, oSub.HTaxMoney, oSub.HlineTotal, oSub.HDate, oSub.HRemark ?? "", oSub.HSourceBillNo ?? "", oSub.HSourceBillType ?? "", oSub.HSourceInterID, oSub.HSourceEntryID);
                }
                Exec(oCn, "update EDI_NORDEVIK_EnvelopRec set HRelationInterID=@p0 where HInterID=@p1", lInterID, HInterID_EDI);
                oCn.Commit();
            }
            catch (Exception e)
            {
                oCn.RollBack();
                sReturnInfo = e.Message;
                return false;
            }
            //WMS库里的同一份EDI文件
            return new ClsCN().RunProc("update EDI_NORDEVIK_EnvelopRec set HRelationInterID=@p0 where HInterID=@p1", ref sReturnInfo, lInterID, HInterID_EDI);
        }

        /// <summary>
        /// Turns RunProc's false result into an exception carrying its error text, so AddBill_EDI
        /// can handle every statement in one catch.
        /// </summary>
        static void Exec(ClsCNK3 oCn, string sSQL, params object[] oPara)
        {
            string sErr = "";
            if (!oCn.RunProc(sSQL, ref sErr, oPara)) throw new Exception(sErr);
        }
    }
}
