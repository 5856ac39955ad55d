/*
 * Splits one barcode into child barcodes inside a single database transaction. The caller fills
 * DetailColl_Mater, and AddBill inserts each child into Gy_BarCodeBill, then lowers the original
 * barcode's HQty by the sum of the child quantities. If any statement fails, everything is rolled
 * back and the error text is returned through sExeReturnInfo.
 */
using System;
using System.Collections.Generic;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// 条码拆码：子条码（DetailColl_Mater）写入条码档案 Gy_BarCodeBill，原条码数量减去子条码数量之和，一个事务
    /// </summary>
    public class ClsGy_BarCodeBill_ChaiMa
    {
        /// <summary>
        /// AddBill reads this list as it is, so the caller must fill it first. An empty list
        /// inserts nothing and lowers the original by 0.
        /// </summary>
        public List<Model.ClsGy_BarCodeEdit_Model> DetailColl_Mater = new List<Model.ClsGy_BarCodeEdit_Model>();

        //sBarCode：原条码
        public bool AddBill(ref string sExeReturnInfo, string sBarCode)
        {
            ClsCN oCn = new ClsCN();
            try
            {
                double dSum = 0;
                oCn.BeginTran();
                foreach (Model.ClsGy_BarCodeEdit_Model o in DetailColl_Mater)
                {
                    // HPrintQty and HStopFlag are written as literal 0 for each child. A false
                    // return from RunProc is raised as an exception so that the catch block rolls
                    // back.
                    if (!oCn.RunProc("insert into Gy_BarCodeBill (HInterID,HEntryID,HBarCode,HBarCodeType,HBarCodeDate,HMaterID,HUnitID,HQty,HInitQty,HBatchNo," +
                        "HSupID,HCusID,HDeptID,HEmpID,HGroupID,HItemSubID,HSourceInterID,HSourceEntryID,HSourceBillNo,HSourceBillType," +
                        "HUseFlag,HSTOCKORGID,HOWNERID,HInnerBillNo,HMZ,HMaker,HMakeDate,HSourceID,HPrintQty,HStopFlag) values " +
                        "(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23,@p24,@p25,@p26,@p27,0,0)",
                        ref sExeReturnInfo, o.HInterID, o.HEntryID, o.HBarCode, o.HBarCodeType, o.HBarCodeDate, o.HMaterID, o.HUnitID, o.HQty, o.HInitQty, o.HBatchNo,
                        o.HSupID, o.HCusID, o.HDeptID, o.HEmpID, o.HGroupID, o.HItemSubID, o.HSourceInterID, o.HSourceEntryID, o.HSourceBillNo, o.HSourceBillType,
                        o.HUseFlag, o.HSTOCKORGID, o.HOWNERID, o.HInnerBillNo, o.HMZ, o.HMaker, o.HMakeDate, o.HSourceID))
                        throw new Exception(sExeReturnInfo);
                    dSum += o.HQty;
                }
                // With child quantities 3 and 2, dSum is 5 and the original's HQty drops by 5.
                if (!oCn.RunProc("update Gy_BarCodeBill set HQty=HQty-@p0 where HBarCode=@p1", ref sExeReturnInfo, dSum, sBarCode))
                    throw new Exception(sExeReturnInfo);
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                // The rollback also undoes child rows that were already inserted.
                oCn.RollBack();
                sExeReturnInfo = e.Message;
                return false;
            }
        }
    }
}
