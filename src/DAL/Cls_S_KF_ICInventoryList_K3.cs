/*
 * Lets the user pick stock rows, with the fragment 即时库存>0 passed to the base. It overrides
 * ToBillSelect so that a chosen row becomes a BillSelect built from material, warehouse, HSPID and
 * 批次 instead of bill IDs, tagged with MvarBillType. Refresh() just forwards an empty condition.
 */
using System.Data;
using Pub_Class;

namespace DAL
{
    /// <summary>
    /// 选单：K3即时库存（调拨选单），视图 h_v_KF_ICInventoryList_K3，源单类型 JSKC
    /// </summary>
    public class Cls_S_KF_ICInventoryList_K3 : ClsXt_BaseSelect
    {
        public Cls_S_KF_ICInventoryList_K3()
            : base("h_v_KF_ICInventoryList_K3", "JSKC", " and 即时库存>0 ")
        {
        }

        public bool Refresh()
        {
            return Refresh("");
        }

        //库存行：主内码=物料，子内码=仓库，另带仓位、批次
        protected override DBUtility.BillSelect ToBillSelect(DataRow oRow)
        {
            // BillNo and HAuxPropID are never set here, so callers get null and 0 for them.
            DBUtility.BillSelect oSelect = new DBUtility.BillSelect();
            oSelect.BillMainID = ClsPub.isLong(oRow["hmaterid"]);
            oSelect.BillSubID = ClsPub.isLong(oRow["hwhid"]);
            oSelect.SPID = ClsPub.isLong(oRow["HSPID"]);
            oSelect.BatchNo = ClsPub.isStrNull(oRow["批次"]);
            oSelect.BillType = MvarBillType;
            return oSelect;
        }
    }
}
