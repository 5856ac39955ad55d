/*
 * Sets up the BOM bill on the shared bill base by giving it a header table key, a report title and
 * a bill type code.
 */
using System;

namespace DAL
{
    /// <summary>
    /// BOM单（表头 Gy_ICBomBillMain）
    /// </summary>
    public class ClsGy_ICBomBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsGy_ICBomBillMain omodel = new Model.ClsGy_ICBomBillMain();

        public ClsGy_ICBomBill()
        {
            MvarItemKey = "Gy_ICBomBillMain";
            // The detail key is empty, so only the header table is named.
            MvarItemKeySub = "";
            MvarReportTitle = "BOM单";
            BillType = "3702";
        }
    }
}
