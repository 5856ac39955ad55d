using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 虚仓调拨单（表头 Kf_VirtualStockMoveBillMain，表体 Kf_VirtualStockMoveBillSub）
    /// </summary>
    public class ClsKf_VirtualStockMoveBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_VirtualStockMoveBillMain omodel = new Model.ClsKf_VirtualStockMoveBillMain();
        public List<Model.ClsKf_VirtualStockMoveBillSub> DetailColl = new List<Model.ClsKf_VirtualStockMoveBillSub>();

        public ClsKf_VirtualStockMoveBill()
        {
            MvarItemKey = "Kf_VirtualStockMoveBillMain";
            MvarItemKeySub = "Kf_VirtualStockMoveBillSub";
            MvarReportTitle = "虚仓调拨单";
            BillType = "1237";
        }
    }
}
