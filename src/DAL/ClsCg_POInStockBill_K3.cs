/*
 * Bill class that sets up the inherited base bill with its header table key, no entry table, the
 * report title and bill type 72, and keeps the header in omodel.
 */
using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 收料通知单（表头 Cg_POInStockBillMain_K3）
    /// </summary>
    public class ClsCg_POInStockBill_K3 : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsCg_POInStockBillMain_K3 omodel = new Model.ClsCg_POInStockBillMain_K3();

        public ClsCg_POInStockBill_K3()
        {
            MvarItemKey = "Cg_POInStockBillMain_K3";
            MvarItemKeySub = "";
            MvarReportTitle = "收料通知单";
            BillType = "72";
        }
    }
}
