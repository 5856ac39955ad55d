/*
 * Sets up the box change bill on the shared bill base with a header table key, a report title and
 * a bill type code; no detail key is set.
 */
using System;

namespace DAL
{
    /// <summary>
    /// 倒箱单（只有表头 KF_ChangeBoxBillMain）
    /// </summary>
    public class ClsKF_ChangeBoxBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKF_ChangeBoxBillMain omodel = new Model.ClsKF_ChangeBoxBillMain();

        public ClsKF_ChangeBoxBill()
        {
            MvarItemKey = "KF_ChangeBoxBillMain";
            MvarReportTitle = "倒箱单";
            BillType = "1240";
        }
    }
}
