/*
 * A plain field holder filled from a chosen row, for example by
 * Cls_S_KF_ICInventoryList_K3.ToBillSelect. Fields that are never set keep 0 or null.
 */
namespace DBUtility
{
    /// <summary>
    /// 选单时选中的一条源单记录
    /// </summary>
    public class BillSelect
    {
        public long BillMainID;     //源单主内码（库存选择时为物料内码）
        public long BillSubID;      //源单子内码（库存选择时为仓库内码）
        public string BillType;     //源单类型
        public string BillNo;       //源单单号
        public string BatchNo;      //批次
        public long SPID;           //仓位
        public long HAuxPropID;     //辅助属性
    }
}
