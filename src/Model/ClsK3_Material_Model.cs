
/*
 * Data holder for one material row, which points to its unit through HUnitID.
 */
namespace Model
{
    /// <summary>
    /// ERP基础资料：物料（h_v_K3_Material 的一行）
    /// </summary>
    public class ClsK3_Material_Model
    {
        public long HItemID;  //内码
        public string HModel;  //规格型号
        public string HName;  //名称
        public string HNumber;  //代码
        public long HUnitID;  //计量单位内码
    }
}
