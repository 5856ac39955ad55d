/*
 * Records barcodes scanned into bills in Gy_BarCodeEdit. AddNew writes all DetailColl rows in one
 * transaction stamped with the current user and time, and DeleteByID removes one row.
 * HavParentCarCode checks a barcode against the barcode archive. SetGridViewByBillNo turns the
 * scanned rows of one bill into bill entry lines.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pub_Class;
using SQLHelper;

namespace DAL
{
    /// <summary>
    /// 条码管理：ERP单据扫入的条码（表 Gy_BarCodeEdit，HBillType 为单据号）；失败原因在 ClsPub.sExeReturnInfo
    /// </summary>
    public class ClsGy_BarCodeEdit_Ctl
    {
        public List<Model.ClsGy_BarCodeEdit_Model> DetailColl = new List<Model.ClsGy_BarCodeEdit_Model>();

        //扫入的条码行（DetailColl）写入，一个事务
        public bool AddNew()
        {
            ClsCN oCn = new ClsCN();
            try
            {
                oCn.BeginTran();
                foreach (Model.ClsGy_BarCodeEdit_Model o in DetailColl)
                {
                    // HMaker and HMakeDate come from the current user and clock, not from the
                    // model; the first failed insert throws, and all rows are rolled back.
                    if (!oCn.RunProc("insert into Gy_BarCodeEdit (HInterID,HEntryID,HBillType,HBarCode,HBarCodeType,HMaterID,HBatchNo,HProcID,HWhID,HSCWhID," +
                        "HStockPlaceID,HOutStockPlaceID,HGroupID,HQty,HAddr,HSourceInterID,HSourceEntryID,HSourceBillType,HSourceItemID,HMaker,HMakeDate) values " +
                        "(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20)",
                        ref ClsPub.sExeReturnInfo, o.HInterID, o.HEntryID, o.HBillType, o.HBarCode, o.HBarCodeType, o.HMaterID, o.HBatchNo, o.HProcID, o.HWhID, o.HSCWhID,
                        o.HStockPlaceID, o.HOutStockPlaceID, o.HGroupID, o.HQty, o.HAddr, o.HSourceInterID, o.HSourceEntryID, o.HSourceBillType, o.HSourceItemID,
                        ClsPub.CurUserName, DateTime.Now))
                        throw new Exception(ClsPub.sExeReturnInfo);
                }
                oCn.Commit();
                return true;
            }
            catch (Exception e)
            {
                oCn.RollBack();
                // For a failed insert, the exception text is the message RunProc had already left
                // here.
                ClsPub.sExeReturnInfo = e.Message;
                return false;
            }
        }

        //删除一行扫入的条码
        public void DeleteByID(long HItemID)
        {
            // Returns nothing; the outcome is left only in ClsPub.sExeReturnInfo.
            new ClsCN().RunProc("delete from Gy_BarCodeEdit where HItemID=@p0", ref ClsPub.sExeReturnInfo, HItemID);
        }

        //条码是否有效：在条码档案中，且未作废
        public bool HavParentCarCode(string sBarCode)
        {
            // isnull treats a missing stop flag as not voided; a failed query also returns false.
            DataSet ds = new ClsCN().RunProcReturn("select HItemID from Gy_BarCodeBill where HBarCode=@p0 and isnull(HStopFlag,0)=0", "Gy_BarCodeBill", ref ClsPub.sExeReturnInfo, sBarCode);
            return ds != null && ds.Tables[0].Rows.Count > 0;
        }

        //单据（单据号）扫入的条码，按物料、批号、仓库、源单行汇总为单据表体行
        public DataSet SetGridViewByBillNo(string sBillNo)
        {
            // Groups the bill's scans by material, unit, batch, warehouse and source line and sums
            // quantities; for example, three scans of 2 with the same material and batch on one
            // source line give a single line of 6 in both HQty and HQtyMust. One barcode per group
            // is kept by max, the other entry columns are fixed zeros or empty strings, and lines
            // follow the order of their first scan.
            return new ClsCN().RunProcReturn("select e.HMaterID, m.HUnitID, e.HBatchNo, e.HWhID, 0 as HSPID, 0 as HAuxPropID, 0 as HProductID," +
                " sum(e.HQty) as HQty, sum(e.HQty) as HQtyMust, 0 as HSecUnitID, 0 as HSecCoefficient, 0 as HSecQty, 0 as HPrice, 0 as HAmount, 0 as HPlanPrice, 0 as HPlanAmount," +
                " max(e.HBarCode) as HBarCode, e.HSourceInterID, e.HSourceEntryID, e.HSourceBillType, e.HSourceBillType as HSourceTranType, max(b.HSourceBillNo) as HSourceBillNo," +
                " 0 as HOrderInterID, 0 as HOrderEntryID, '' as HOrderBillNo, 0 as HPPBomInterID, 0 as HPPBomEntryID, '' as HPPBomBillNo, '' as HEntrySupply, '' as HRemark" +
                " from Gy_BarCodeEdit e" +
                " left join IF_Material m on m.HItemID = e.HMaterID" +
                " left join Gy_BarCodeBill b on b.HBarCode = e.HBarCode" +
                " where e.HBillType=@p0" +
                " group by e.HMaterID, m.HUnitID, e.HBatchNo, e.HWhID, e.HSourceInterID, e.HSourceEntryID, e.HSourceBillType" +
                " order by min(e.HItemID)", "Gy_BarCodeEdit", ref ClsPub.sExeReturnInfo, sBillNo);
        }
    }
}
