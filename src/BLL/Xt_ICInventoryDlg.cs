/*
 * Inventory dialog that fills the inherited query fields before the base load displays the query.
 */
using System;

namespace BLL
{
    /// <summary>
    /// 即时库存弹窗：列出 h_v_KF_ICInventoryList 中符合 sWhere（含 where）的库存。
    /// </summary>
    public class Xt_ICInventoryDlg : Gy_ReportQuery
    {
        public string sWhere;

        protected override void OnLoad(EventArgs e)
        {
            ModCaption = "即时库存";
            sSQL = "select * from h_v_KF_ICInventoryList ";
            // Must come before base.OnLoad, which reads these fields to build and run the query.
            sDlgWhere = sWhere;
            base.OnLoad(e);
        }
    }
}
