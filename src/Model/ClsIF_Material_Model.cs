
/*
 * Holds one material row and carries its unit's id, name and code side by side with the material's
 * own fields.
 */
namespace Model
{
    /// <summary>
    /// 接口基础资料：物料（h_v_IF_Material 的一行）
    /// </summary>
    public class ClsIF_Material_Model
    {
        public long HItemID;  //内码
        public string HModel;  //规格型号
        public string HName;  //名称
        public string HNumber;  //代码
        /// <summary>
        /// Prices and the minimum pack quantity are doubles and can hold fractions.
        /// </summary>
        public double HOrderPrice;  //采购单价
        public double HQtyMin;  //最小包装数
        public double HSalePrice;  //销售单价
        public long HUnitID;  //计量单位内码
        public string HUnitName;  //计量单位名称
        public string HUnitNumber;  //计量单位代码
    }
}
