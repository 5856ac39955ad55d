using System;
using System.Collections.Generic;

namespace DAL
{
    /// <summary>
    /// 虚仓入库单（表头 Kf_VirtualStockInBillMain，表体 Kf_VirtualStockInBillSub）
    /// </summary>
    public class ClsKf_VirtualStockInBill : DBUtility.ClsXt_BaseBill
    {
        public Model.ClsKf_VirtualStockInBillMain omodel = new Model.ClsKf_VirtualStockInBillMain();
        public List<Model.ClsKf_VirtualStockInBillSub> DetailColl = new List<Model.ClsKf_VirtualStockInBillSub>();

        public ClsKf_VirtualStockInBill()
        {
            MvarItemKey = "Kf_VirtualStockInBillMain";
            MvarItemKeySub = "Kf_VirtualStockInBillSub";
            MvarReportTitle = "虚仓入库单";
            BillType = "1235";
        }
    }
}
